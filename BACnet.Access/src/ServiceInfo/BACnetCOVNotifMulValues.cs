using System;
using System.Runtime.InteropServices;
using BACnet.Types;
using BACnet.Access.DateTime;

namespace BACnet.Access.ServiceInfo
{
    /// <summary>
    /// Managed view of one property entry in a multi-value change-of-value notification: property
    /// id, array index, value and an optional time of change.
    /// </summary>
    public sealed class BACnetCOVNotifMulValues : BACnetData
    {
        /// <summary>
        /// Byte size of the native entry; arrays of these entries are sized with it when the
        /// wrapper owns the memory.
        /// </summary>
        public const int StructSize = 37;

        public BACnetCOVNotifMulValues()
            : base(StructSize, Flags.Nothing) {}

        public BACnetCOVNotifMulValues(IntPtr covNotifMulValuesPtr)
            : base(covNotifMulValuesPtr, Flags.Nothing) {}

        /// <summary>
        /// Allocates fresh native memory and copies the source into it through the native copy, so
        /// the two objects do not share storage.
        /// </summary>
        public BACnetCOVNotifMulValues(BACnetCOVNotifMulValues covNotifMulValues)
            : base(StructSize, Flags.Nothing)
        {
            Copy(covNotifMulValues);
        }

        public BACnetCOVNotifMulValues(BACnetPropertyID propID, int arrayIndex, BACnetPropContents value)
            : base(StructSize, Flags.Nothing)
        {
            Init(propID, arrayIndex, value);
        }


        #region Private fields

        /// <summary>
        /// Cached wrapper for the embedded value; it is reused and re-pointed on each access rather
        /// than rebuilt.
        /// </summary>
        BACnetPropContents value;
        /// <summary>
        /// Cached wrapper for the optional time of change; only valid while HasTimeOfChange is
        /// true.
        /// </summary>
        BACnetTime timeOfChange;
        
        #endregion


        #region Destructor

        /// <summary>
        /// The child wrappers point into this object's native memory, so they are disposed before
        /// the base frees that memory.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!Disposed)
            {
                if (disposing)
                {
                    Value.Dispose();
                    // Reading TimeOfChange without a time present throws, so the presence check
                    // must come first.
                    if (HasTimeOfChange)
                        TimeOfChange.Dispose();
                }

                base.Dispose(disposing);
            }
        }

        #endregion


        #region Public members

        /// <summary>
        /// Initializes a BACnetCOVNotifMulValues structure.
        /// </summary>
        /// <param name="propID">BACnet property identifier.</param>
        /// <param name="arrayIndex">BACnet property array index.</param>
        /// <param name="value">BACnet property value.</param>
        /// <exception cref="BACnetAccessException">Thrown when operation fails.</exception>
        public void Init(BACnetPropertyID propID, int arrayIndex, BACnetPropContents value)
        {
            // The native init copies the value into the entry; the managed side then mirrors the
            // source wrapper's type info, which the raw pointer alone does not carry.
            if (BACnetInitCOVNotifMulValues(DataPtr, (int)propID, arrayIndex, 
                value.DataPtr) == 0) throw new BACnetAccessException();

            // preserve type info in a copied SBACnetPropContents
            Value.CloneFrom(value);
        }

        /// <summary>
        /// Copies a BACnetCOVNotifMulValues structure.
        /// </summary>
        /// <param name="covNotifMulValues">Source BACnetCOVNotifMulValues.</param>
        /// <exception cref="BACnetAccessException">Thrown when operation fails.</exception>
        public void Copy(BACnetCOVNotifMulValues covNotifMulValues)
        {
            if (BACnetCopyCOVNotifMulValues(DataPtr, covNotifMulValues.DataPtr) == 0)
                throw new BACnetAccessException();

            // preserve type info in a copied SBACnetPropContents
            Value.CloneFrom(covNotifMulValues.Value);
        }
        
        #endregion


        #region Native methods

        /// <summary>
        /// Initializes a BACnetCOVNotifMulValues structure.
        /// </summary>
        /// <param name="covNotifMulValues">Pointer to the BACnetCOVNotifMulValues structure to be initialized.</param>
        /// <param name="propID">Identifier of the property.</param>
        /// <param name="arrayIndex">Array index of the property.</param>
        /// <param name="value">Pointer to a BACnetPropContents structure containing the value of the property.</param>
        /// <returns><b>true</b> if operation succeeds, <b>false</b> otherwise.</returns>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        public static extern byte BACnetInitCOVNotifMulValues(IntPtr covNotifMulValues,
            int propID, int arrayIndex, IntPtr value);

        /// <summary>
        /// Copies a BACnetCOVNotifMulValues structure.
        /// </summary>
        /// <param name="destCOVNotifMulValues">Pointer to the BACnetCOVNotifMulValues structure.</param>
        /// <param name="srcCOVNotifMulValues">Pointer to the source BACnetCOVNotifMulValues structure.</param>
        /// <returns><b>true</b> if operation succeeds, <b>false</b> otherwise.</returns>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        public static extern byte BACnetCopyCOVNotifMulValues(IntPtr destCOVNotifMulValues,
            IntPtr srcCOVNotifMulValues);

        /// <summary>
        /// Gets the property identifier from a BACnetCOVNotifMulValues structure.
        /// </summary>
        /// <param name="covNotifMulValues">Pointer to the BACnetCOVNotifMulValues structure.</param>
        /// <returns>Property identifier.</returns>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.I4)]
        public static extern int BACnetGetCOVNotifMulValuesPropID(IntPtr covNotifMulValues);

        /// <summary>
        /// Sets the property identifier of a BACnetCOVNotifMulValues structure.
        /// </summary>
        /// <param name="covNotifMulValues">Pointer to the BACnetCOVNotifMulValues structure.</param>
        /// <param name="propID">Property identifier.</param>
        /// <returns><b>true</b> if operation succeeds, <b>false</b> otherwise.</returns>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        public static extern byte BACnetSetCOVNotifMulValuesPropID(IntPtr covNotifMulValues, int propID);

        /// <summary>
        /// Gets the array index from a BACnetCOVNotifMulValues structure.
        /// </summary>
        /// <param name="covNotifMulValues">Pointer to the BACnetCOVNotifMulValues structure.</param>
        /// <returns>Array index.</returns>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.I4)]
        public static extern int BACnetGetCOVNotifMulValuesArrayIndex(IntPtr covNotifMulValues);

        /// <summary>
        /// Sets the property array index of a BACnetCOVNotifMulValues structure.
        /// </summary>
        /// <param name="covNotifMulValues">Pointer to the BACnetCOVNotifMulValues structure.</param>
        /// <param name="propID">Property array index.</param>
        /// <returns><b>true</b> if operation succeeds, <b>false</b> otherwise.</returns>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        public static extern byte BACnetSetCOVNotifMulValuesArrayIndex(IntPtr covNotifMulValues, int propID);

        /// <summary>
        /// Gets a pointer to the property value from a BACnetCOVNotifMulValues structure.
        /// </summary>
        /// <param name="covNotifMulValues">Pointer to the BACnetCOVNotifMulValues structure.</param>
        /// <returns>Pointer to the BACnetPropContents structure containing the property value.</returns>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.SysInt)]
        public static extern IntPtr BACnetGetCOVNotifMulValuesValuePtr(IntPtr covNotifMulValues);

        /// <summary>
        /// Tells whether a time of change is present in a BACnetCOVNotifMulValues structure.
        /// </summary>
        /// <param name="covNotifMulValues">Pointer to the BACnetCOVNotifMulValues structure.</param>
        /// <returns><b>true</b> if there is a time of change, <b>false</b> otherwise.</returns>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        public static extern byte BACnetIsCOVNotifMulValuesTimeOfChangePresent(IntPtr covNotifMulValues);

        /// <summary>
        /// Gets a pointer to the time of change from a BACnetCOVNotifMulValues structure.
        /// </summary>
        /// <param name="covNotifMulValues">Pointer to the BACnetCOVNotifMulValues structure.</param>
        /// <returns>Pointer to the BACnetTime structure containing the notification time.</returns>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.SysInt)]
        public static extern IntPtr BACnetGetCOVNotifMulValuesTimeOfChangePtr(IntPtr covNotifMulValues);

        /// <summary>
        /// Sets the time of change of a BACnetCOVNotifMulValues structure.
        /// </summary>
        /// <param name="covNotifMulValues">Pointer to the BACnetCOVNotifMulValues structure.</param>
        /// <param name="timeOfChange">Pointer to the BACnetTime structure containing the new notification time.</param>
        /// <returns><b>true</b> if operation succeeds, <b>false</b> otherwise.</returns>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        public static extern byte BACnetSetCOVNotifMulValuesTimeOfChange(IntPtr covNotifMulValues,
            IntPtr timeOfChange);

        #endregion


        public override int DataSize
        {
            get { return BACnetCOVNotifMulValues.StructSize; }
        }

        public BACnetPropertyID PropID
        {
            get { return (BACnetPropertyID)BACnetGetCOVNotifMulValuesPropID(DataPtr); }
            set
            {
                // Unlike the week-and-day setters, a native failure here is raised as
                // BACnetAccessException.
                if (BACnetSetCOVNotifMulValuesPropID(DataPtr, (int)value) == 0)
                    throw new BACnetAccessException();
            }
        }

        public int ArrayIndex
        {
            get { return BACnetGetCOVNotifMulValuesArrayIndex(DataPtr); }
            set
            {
                if (BACnetSetCOVNotifMulValuesArrayIndex(DataPtr, value) == 0)
                    throw new BACnetAccessException();
            }
        }

        /// <summary>
        /// Points inside this entry's native memory; it is valid only as long as this object is
        /// alive.
        /// </summary>
        public IntPtr ValuePtr
        {
            get { return BACnetGetCOVNotifMulValuesValuePtr(DataPtr); }
        }

        public BACnetPropContents Value
        {
            get
            {
                // The wrapper is created once and afterwards only re-pointed, so callers holding
                // an earlier reference see the current native location.
                if (value == null)
                {
                    value = new BACnetPropContents(ValuePtr);
                }
                else
                {
                    value.DataPtr = ValuePtr;
                }

                return value;
            }
        }

        /// <summary>
        /// The time of change is optional in the native record; check this before reading
        /// TimeOfChange.
        /// </summary>
        public bool HasTimeOfChange
        {
            get { return BACnetIsCOVNotifMulValuesTimeOfChangePresent(DataPtr) != 0; }
        }

        public IntPtr TimeOfChangePtr
        {
            get { return BACnetGetCOVNotifMulValuesTimeOfChangePtr(DataPtr); }
        }

        public BACnetTime TimeOfChange
        {
            get
            {
                // Reading an absent time of change throws InvalidOperationException instead of
                // wrapping an undefined pointer.
                if (!HasTimeOfChange)
                    throw new InvalidOperationException();
                if (timeOfChange == null)
                {
                    timeOfChange = new BACnetTime(TimeOfChangePtr);
                }
                else
                {
                    timeOfChange.DataPtr = TimeOfChangePtr;
                }

                return timeOfChange;
            }
            set
            {
                // The native setter copies from the given time's memory; success also makes
                // HasTimeOfChange report true afterwards.
                if (BACnetSetCOVNotifMulValuesTimeOfChange(DataPtr, value.DataPtr) == 0)
                    throw new BACnetAccessException();
            }
        }
    }
}
