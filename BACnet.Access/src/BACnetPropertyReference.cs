/*
 * Wraps an 8-byte native property reference, made of a property identifier and an array index,
 * held in memory that bacaccess.dll reads and writes. Every accessor, as well as the init and copy
 * steps, calls straight into the native library through DataPtr, so no value is cached on the
 * managed side. Values leave as a LannonexPropReference built from the current PropID and Index.
 * The conversion works either from an existing wrapper or from a raw pointer that is wrapped only
 * for the length of the call.
 */
using System;
using System.Runtime.InteropServices;
using BACnet.Types;
using Lannonex.Data;

namespace BACnet.Access
{
    public sealed class BACnetPropertyReference : BACnetData
    {
        public const int StructSize = 8;

        /// <summary>
        /// Native boolean results are marshalled as a single byte (U1) rather than the default
        /// four-byte Win32 BOOL, and every bool-returning import here follows that.
        /// </summary>
        [DllImport("bacaccess.dll")]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool BACnetInitPropReference(IntPtr pPropRef, BACnetPropertyID propID);

        [DllImport("bacaccess.dll")]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool BACnetSetPropReferencePropID(IntPtr pPropRef, BACnetPropertyID propID);

        [DllImport("bacaccess.dll")]
        private static extern BACnetPropertyID BACnetGetPropReferencePropID(IntPtr pPropRef);

        [DllImport("bacaccess.dll")]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool BACnetSetPropReferenceIndex(IntPtr pPropRef, int index);

        [DllImport("bacaccess.dll")]
        private static extern int BACnetGetPropReferenceIndex(IntPtr pPropRef);

        [DllImport("bacaccess.dll")]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool BACnetCopyPropReference(IntPtr pDestPropRef, IntPtr pSrcPropRef);

        public BACnetPropertyReference()
            : base(StructSize, Flags.Nothing)
        {
        }

        /// <summary>
        /// Wraps a native struct at the given address instead of passing StructSize, and leaves its
        /// current contents as they are.
        /// </summary>
        public BACnetPropertyReference(IntPtr propertyReferencePtr)
            : base(propertyReferencePtr, Flags.Nothing)
        {
        }

        public BACnetPropertyReference(BACnetPropertyReference srcPropRef)
            : base(StructSize, Flags.Nothing)
        {
            this.Copy(srcPropRef);
        }

        public BACnetPropertyReference(BACnetPropertyID propID)
            : base(StructSize, Flags.Nothing)
        {
            this.Init(propID);
        }

        /// <summary>
        /// Init runs first, and Index is then written into the same native struct.
        /// </summary>
        public BACnetPropertyReference(BACnetPropertyID propID, int index)
            : base(StructSize, Flags.Nothing)
        {
            this.Init(propID);
            this.Index = index;
        }

        public static LannonexPropReference ToLannonexPropReference(IntPtr ptr)
        {
            // The temporary wrapper is disposed on return, so the result must already hold PropID
            // and Index read out of native memory.
            using (BACnetPropertyReference pr = new BACnetPropertyReference(ptr))
                return pr.ToLannonexPropReference();
        }

        public LannonexPropReference ToLannonexPropReference()
        {
            return new LannonexPropReference(this.PropID, this.Index);
        }

        public bool Init(BACnetPropertyID propID)
        {
            return BACnetInitPropReference(this.DataPtr, propID);
        }

        public override int DataSize
        {
            get { return StructSize; }
        }

        public bool Copy(BACnetPropertyReference srcPropRef)
        {
            return BACnetCopyPropReference(this.DataPtr, srcPropRef.DataPtr);
        }

        public BACnetPropertyID PropID
        {
            get { return BACnetGetPropReferencePropID(this.DataPtr); }
            set { BACnetSetPropReferencePropID(this.DataPtr, value); }
        }

        public int Index
        {
            get { return BACnetGetPropReferenceIndex(this.DataPtr); }
            set { BACnetSetPropReferenceIndex(this.DataPtr, value); }
        }
    }

}
