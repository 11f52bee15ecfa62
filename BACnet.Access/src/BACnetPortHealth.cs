/*
 * Wraps a native port health record made of a time stamp, an error result, a details string and an
 * optional property id, and converts it to and from LannonexPortHealth. Building from Lannonex
 * data makes temporary time stamp and error wrappers, passes their pointers to native init, keeps
 * the details string in a field, and sets the property id afterwards only when the source has one.
 * Reading back uses sub-object wrappers that are created on first access and re-pointed at the
 * native pointers on each later access. Dispose releases those cached wrappers together with the
 * base.
 */
using System;
using System.Runtime.InteropServices;
using BACnet.Access.DateTime;
using BACnet.Types;
using Lannonex.Data;

namespace BACnet.Access
{
    public sealed class BACnetPortHealth : BACnetData
    {
        /// <summary>
        /// Passed to the base constructor for every self-created record and returned from DataSize.
        /// </summary>
        public const int StructSize = 42;

        /// <summary>
        /// Cached sub-object wrappers, created by the TimeStamp, Result and Details getters and
        /// released in Dispose. Init from Lannonex data also stores details here.
        /// </summary>
        private BACnetDateTime timeStamp;
        private BACnetErrorType result;
        private BACnetString details;

        /// <summary>
        /// Takes the three sub-object pointers and no property id, which Init sets in a separate
        /// call after this one succeeds.
        /// </summary>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool BACnetInitPortHealth(IntPtr portHealthPtr, IntPtr timeStampPtr, IntPtr resultPtr, IntPtr detailsPtr);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.SysInt)]
        private static extern IntPtr BACnetGetPortHealthTimeStampPtr(IntPtr portHealthPtr);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.SysInt)]
        private static extern IntPtr BACnetGetPortHealthResultPtr(IntPtr portHealthPtr);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.SysInt)]
        private static extern IntPtr BACnetGetPortHealthDetailsPtr(IntPtr portHealthPtr);

        /// <summary>
        /// A nonzero byte means a property id is stored. HasPropertyId tests for != 0.
        /// </summary>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern byte BACnetPortHealthPropertyPresent(IntPtr portHealthPtr);

        /// <summary>
        /// The property id enum crosses the boundary as an unsigned 32-bit value.
        /// </summary>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U4)]
        private static extern BACnetPropertyID BACnetGetPortHealthProperty(IntPtr portHealthPtr);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool BACnetSetPortHealthProperty(IntPtr portHealthPtr, BACnetPropertyID propertyId);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool BACnetClonePortHealth(IntPtr destPortHealthPtr, IntPtr srcPortHealthPtr);

        public BACnetPortHealth() : base(BACnetPortHealth.StructSize, BACnetData.Flags.Nothing)
        { }

        public BACnetPortHealth(IntPtr portHealthPtr) : base(portHealthPtr, BACnetData.Flags.Nothing)
        { }

        public BACnetPortHealth(BACnetDateTime timeStamp, BACnetErrorType result, BACnetString details) : base(BACnetPortHealth.StructSize, BACnetData.Flags.Nothing)
        {
            Init(timeStamp, result, details);
        }

        public BACnetPortHealth(LannonexPortHealth lannonexPortHealth) : base(BACnetPortHealth.StructSize, BACnetData.Flags.Nothing)
        {
            Init(lannonexPortHealth);
        }

        /// <summary>
        /// Starts from the StructSize base constructor and then copies the source's record in with
        /// the native clone call, so this wrapper does not reuse the source's DataPtr.
        /// </summary>
        public BACnetPortHealth(BACnetPortHealth clonePortHealth) : base(BACnetPortHealth.StructSize, BACnetData.Flags.Nothing)
        {
            CloneFrom(clonePortHealth);
        }

        public void Init(BACnetDateTime timeStamp, BACnetErrorType result, BACnetString details)
        {
            // Only the three DataPtr values are handed over. The wrappers are not stored, so the
            // caller keeps ownership of them and must dispose them.
            if (BACnetInitPortHealth(DataPtr, timeStamp.DataPtr, result.DataPtr, details.DataPtr) == false)
            {
                throw new BACnetAccessException();
            }
        }

        public void Init(LannonexPortHealth lannonexPortHealth)
        {
            // These locals shadow the timeStamp and result fields, so the using blocks dispose
            // only the temporaries and the cached fields are left alone. Only details is stored on
            // the object.
            using (BACnetDateTime timeStamp = new BACnetDateTime(lannonexPortHealth.TimeStamp))
            using (BACnetErrorType result = new BACnetErrorType())
            {
                // Error class and code are written into the temporary before its pointer reaches
                // native init.
                result.Init(lannonexPortHealth.Result.ErrorClass, lannonexPortHealth.Result.ErrorCode);
                // The port health keeps pointing at the details' character buffer, so details is
                // kept and disposed with this object.
                details = new BACnetString(lannonexPortHealth.Details.Value, BACnetStringType.CharacterString);
                if (BACnetInitPortHealth(DataPtr, timeStamp.DataPtr, result.DataPtr, details.DataPtr) == false)
                {
                    throw new BACnetAccessException();
                }
            }

            // The property id is set only after init has succeeded. When the source has none, no
            // setter call is made.
            if (lannonexPortHealth.HasPropertyId)
            {
                PropertyId = lannonexPortHealth.PropertyId;
            }
        }

        public static LannonexPortHealth ToLannonexPortHealth(IntPtr destinationPtr)
        {
            LannonexPortHealth lannonexPortHealth;

            // Disposing the temporary runs the Dispose override, which also releases the
            // sub-object wrappers that the conversion cached.
            using (BACnetPortHealth bacnetPortHealth = new BACnetPortHealth(destinationPtr))
            {
                lannonexPortHealth = bacnetPortHealth.ToLannonexPortHealth();
            }

            return lannonexPortHealth;
        }

        public LannonexPortHealth ToLannonexPortHealth()
        {
            // Reads each sub-object through its property, which creates the cached wrapper on
            // first use. The property id is copied only when HasPropertyId reports one.
            LannonexPortHealth lannonexPortHealth = new LannonexPortHealth(TimeStamp.ToLannonexDateTime(), Result.ToLannonexErrorType(), Details.ToLannonexCharString());
            if (HasPropertyId)
            {
                lannonexPortHealth.PropertyId = PropertyId;
            }

            return lannonexPortHealth;
        }

        public void CloneFrom(IntPtr portHealthPtr)
        {
            // Clones the record at the raw pointer into this one. The overload that takes a
            // wrapper passes its DataPtr here.
            if (BACnetClonePortHealth(DataPtr, portHealthPtr) == false)
            {
                throw new BACnetAccessException();
            }
        }

        public void CloneFrom(BACnetPortHealth portHealth)
        {
            CloneFrom(portHealth.DataPtr);
        }

        public override BACnetDataType DataType
        {
            get { return BACnetDataType.BACNET_DATA_TYPE_PORT_HEALTH; }
        }

        public override int DataSize
        {
            get { return BACnetPortHealth.StructSize; }
        }

        protected override void Dispose(bool disposing)
        {
            // The Disposed guard turns a repeated Dispose into a no-op. Cached wrappers are
            // released only on explicit disposal (disposing true), while base.Dispose runs on both
            // paths.
            if (Disposed == false)
            {
                if (disposing)
                {
                    if (timeStamp != null)
                    {
                        timeStamp.Dispose();
                    }

                    if (result != null)
                    {
                        result.Dispose();
                    }

                    if (details != null)
                    {
                        details.Dispose();
                    }
                }

                base.Dispose(disposing);
            }
        }

        private IntPtr TimeStampPtr
        {
            get { return BACnetGetPortHealthTimeStampPtr(DataPtr); }
        }

        public BACnetDateTime TimeStamp
        {
            get
            {
                // Same re-pointing cache as the other sub-object getters. A wrapper returned
                // earlier follows the current native pointer after the next get.
                if (timeStamp == null)
                {
                    timeStamp = new BACnetDateTime(TimeStampPtr);
                }
                else
                {
                    timeStamp.DataPtr = TimeStampPtr;
                }

                return timeStamp;
            }
        }

        private IntPtr ResultPtr
        {
            get { return BACnetGetPortHealthResultPtr(DataPtr); }
        }

        public BACnetErrorType Result
        {
            get
            {
                if (result == null)
                {
                    result = new BACnetErrorType(ResultPtr);
                }
                else
                {
                    result.DataPtr = ResultPtr;
                }

                return result;
            }
        }

        private IntPtr DetailsPtr
        {
            get { return BACnetGetPortHealthDetailsPtr(DataPtr); }
        }

        public BACnetString Details
        {
            get
            {
                if (details == null)
                {
                    details = new BACnetString(DetailsPtr);
                }
                else
                {
                    details.DataPtr = DetailsPtr;
                }

                return details;
            }
        }

        public bool HasPropertyId
        {
            get { return BACnetPortHealthPropertyPresent(DataPtr) != 0; }
        }

        public BACnetPropertyID PropertyId
        {
            // Reads the id without checking for presence, so callers test HasPropertyId first, as
            // ToLannonexPortHealth does. The setter throws BACnetAccessException when the native
            // call fails.
            get { return BACnetGetPortHealthProperty(DataPtr); }
            set
            {
                if (BACnetSetPortHealthProperty(DataPtr, value) == false)
                {
                    throw new BACnetAccessException();
                }
            }
        }
    }
}
