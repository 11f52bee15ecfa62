/*
 * Wraps an unmanaged property-value record held at DataPtr, whose memory the BACnetData base
 * either allocates at StructSize bytes or takes from a caller's pointer. Each accessor goes
 * straight to a bacaccess.dll export, so apart from one cached wrapper for the embedded value, no
 * field data is kept on the managed side. Init and the clone methods fill the record. Value hands
 * back a wrapper aimed at its value slot, and PropertyID, Index and Priority read or write single
 * fields. A zero result from any init, clone or setter export becomes a BACnetAccessException.
 */
using System;
using System.Runtime.InteropServices;

using BACnet.Types;

namespace BACnet.Access
{
    public sealed class BACnetPropertyValue : BACnetData
    {
        /// <summary>
        /// Used both as the allocation size in the allocating constructors and as DataSize, so the
        /// two always agree.
        /// </summary>
        public const int StructSize = 36; // sizeof(BACnetPropertyValue)

        /// <summary>
        /// Cached wrapper for the embedded value, created on the first use of Value and repointed
        /// on each later use.
        /// </summary>
        BACnetPropContents value = null;

        /// <summary>
        /// Allocates a fresh record but makes no native init call, so Init or a CloneFrom call is
        /// what fills it.
        /// </summary>
        public BACnetPropertyValue() : base(StructSize, BACnetData.Flags.Nothing)
        {
        }

        /// <summary>
        /// Wraps an existing native record at the given pointer instead of allocating one, so
        /// fields read back whatever that memory already holds.
        /// </summary>
        public BACnetPropertyValue(IntPtr propertyValuePtr) : base(propertyValuePtr, BACnetData.Flags.Nothing)
        {
        }

        /// <summary>
        /// Allocates and fills the record in one step through Init, so a failing native init throws
        /// out of the constructor.
        /// </summary>
        public BACnetPropertyValue(BACnetPropertyID propertyID, BACnetPropContents value) : base(StructSize, BACnetData.Flags.Nothing)
        {
            Init(propertyID, value);
        }

        /// <summary>
        /// The value wrapper is disposed only on an explicit Dispose, before the base releases the
        /// record, and the Disposed check makes a second call do nothing. Going through the Value
        /// getter means a wrapper is created here if none was cached, repointed to the current
        /// value slot, and then disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!Disposed)
            {
                if (disposing)
                {
                    // cleanup managed resources
                    Value.Dispose();
                }

                base.Dispose(disposing);
            }
        }

        public void Init(BACnetPropertyID propertyID, BACnetPropContents value)
        {
            // The native init is handed the source contents pointer together with the ID; a zero
            // result throws before anything is cloned.
            if (BACnetInitPropValue(DataPtr, propertyID, value.DataPtr) == 0)
                throw new BACnetAccessException();
            // After a successful init, the source contents are cloned through
            // BACnetPropContents.CloneFrom into the value slot that Value points at.
            Value.CloneFrom(value);
        }

        /// <summary>
        /// Replaces the value part by a native clone from the given contents; a zero result from
        /// the export throws.
        /// </summary>
        public void CloneValueFrom(BACnetPropContents value)
        {
            if (BACnetClonePropValueValue(DataPtr, value.DataPtr) == 0)
                throw new BACnetAccessException();
        }

        /// <summary>
        /// Private pointer-based copy behind the public overload; the native call clones the whole
        /// source record into this one.
        /// </summary>
        void CloneFrom(IntPtr pSrcPropValue)
        {
            if (BACnetClonePropValue(DataPtr, pSrcPropValue) == 0)
                throw new BACnetAccessException();
        }

        /// <summary>
        /// Copies another wrapper's record by passing its DataPtr to the private overload.
        /// </summary>
        public void CloneFrom(BACnetPropertyValue srcPropValue)
        {
            CloneFrom(srcPropValue.DataPtr);
        }

        public override int DataSize { get { return StructSize; } }

        /// <summary>
        /// Asked of the native library on every read rather than computed from an offset, so it
        /// follows whatever the record currently holds.
        /// </summary>
        public IntPtr ValuePtr { get { return BACnetGetPropValueValuePtr(DataPtr); } }

        /// <summary>
        /// Returns one wrapper per instance. The first call creates it, and later calls reassign
        /// its DataPtr to the current ValuePtr, so earlier references see the same repointed
        /// object.
        /// </summary>
        public BACnetPropContents Value
        {
            get
            {
                if (value != null)
                    value.DataPtr = ValuePtr;
                else
                    value = new BACnetPropContents(ValuePtr);

                return value;
            }
        }

        public BACnetPropertyID PropertyID
        {
            // Read straight from the native record each time; nothing is cached.
            get { return BACnetGetPropValuePropID(DataPtr); }
            set
            {
                // No managed range check is done; the native setter decides, and a zero result
                // throws BACnetAccessException.
                if (BACnetSetPropValuePropID(DataPtr, value) == 0)
                    throw new BACnetAccessException();
            }
        }

        public int Index
        {
            // Read from the native record on every access.
            get { return BACnetGetPropValueIndex(DataPtr); }
            set
            {
                // Any int is passed through unchecked; only a zero result from the native setter
                // throws.
                if (BACnetSetPropValueIndex(DataPtr, value) == 0)
                    throw new BACnetAccessException();
            }
        }

        public int Priority
        {
            // Read from the native record on every access.
            get { return BACnetGetPropValuePriority(DataPtr); }
            set
            {
                // Any int is passed through unchecked; a zero result from the native setter throws
                // BACnetAccessException.
                if (BACnetSetPropValuePriority(DataPtr, value) == 0)
                    throw new BACnetAccessException();
            }
        }

        //BOOLEAN __stdcall BACnetInitPropValue(BACnetPropValue* pPropValue, BACnetPropID propID, void* pValue);

        [DllImport("bacaccess.dll", EntryPoint = "BACnetInitPropValue",
            CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        static private extern byte BACnetInitPropValue(
            IntPtr pPropValue,
            BACnetPropertyID propID,
            IntPtr pValue);

        //BOOLEAN __stdcall BACnetClonePropValueValue(BACnetPropValue* pPropValue, void* pValue);

        [DllImport("bacaccess.dll", EntryPoint = "BACnetClonePropValueValue",
            CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        static private extern byte BACnetClonePropValueValue(IntPtr pPropValue, IntPtr pValue);

        //BOOLEAN __stdcall BACnetClonePropValue(BACnetPropValue* pDestPropValue, const BACnetPropValue* pSrcPropValue);

        [DllImport("bacaccess.dll", EntryPoint = "BACnetClonePropValue",
            CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        static private extern byte BACnetClonePropValue(
            IntPtr pDestPropValue,
            IntPtr pSrcPropValue);

        //BOOLEAN __stdcall BACnetSetPropValuePropID(BACnetPropValue* pPropValue, BACnetPropID propID);

        [DllImport("bacaccess.dll", EntryPoint = "BACnetSetPropValuePropID",
            CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        static private extern byte BACnetSetPropValuePropID(
            IntPtr pPropValue,
            BACnetPropertyID propID);

        //BACnetPropID __stdcall BACnetGetPropValuePropID(const BACnetPropValue* pPropValue);

        [DllImport("bacaccess.dll", EntryPoint = "BACnetGetPropValuePropID",
            CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.I4)]
        static private extern BACnetPropertyID BACnetGetPropValuePropID(IntPtr pPropValue);

        //BOOLEAN __stdcall BACnetSetPropValueIndex(BACnetPropValue* pPropValue, int index);

        [DllImport("bacaccess.dll", EntryPoint = "BACnetSetPropValueIndex",
            CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        static private extern byte BACnetSetPropValueIndex(IntPtr pPropValue, Int32 index);

        //int __stdcall BACnetGetPropValueIndex(const BACnetPropValue* pPropValue);

        [DllImport("bacaccess.dll", EntryPoint = "BACnetGetPropValueIndex",
            CallingConvention = CallingConvention.StdCall)]
        static private extern Int32 BACnetGetPropValueIndex(IntPtr pPropValue);

        //BOOLEAN __stdcall BACnetSetPropValuePriority(BACnetPropValue* pPropValue, int priority);

        [DllImport("bacaccess.dll", EntryPoint = "BACnetSetPropValuePriority",
            CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        static private extern byte BACnetSetPropValuePriority(IntPtr pPropValue, Int32 priority);

        //int __stdcall BACnetGetPropValuePriority(const BACnetPropValue* pPropValue);

        [DllImport("bacaccess.dll", EntryPoint = "BACnetGetPropValuePriority",
            CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.I4)]
        static private extern Int32 BACnetGetPropValuePriority(IntPtr pPropValue);

        //void* __stdcall BACnetGetPropValueValuePtr(const BACnetPropValue* pPropValue);

        [DllImport("bacaccess.dll", EntryPoint = "BACnetGetPropValueValuePtr",
            CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.SysInt)]
        static private extern IntPtr BACnetGetPropValueValuePtr(IntPtr pPropValue);
    }
}
