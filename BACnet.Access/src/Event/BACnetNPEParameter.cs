/*
 * Wraps a 52-byte native tagged value from BACAccess.dll that holds one kind of parameter: null,
 * real, unsigned, boolean, double, enumerated, octet string, bit string or device-object-property
 * value. Each constructor sizes the base by StructSize and calls the matching Init method. That
 * method writes the value through one native call and throws BACnetAccessException when the call
 * reports failure. Reading starts from Tag, which returns the stored kind; each typed getter
 * checks it and throws InvalidCastException on a mismatch. Octet string, bit string and property
 * value are exposed through cached wrapper objects that are re-pointed at the native data on each
 * access.
 */
using System;
using System.Runtime.InteropServices;
using BACnet.Types;

namespace BACnet.Access.Event
{
    public sealed class BACnetNpEParameter : BACnetData
    {
        /// <summary>
        /// Byte size of the native parameter structure, used for sizing and returned by DataSize.
        /// </summary>
        public const int StructSize = 52;

        #region DLL Import

        /// <summary>
        /// Bool results are marshalled as one byte (I1) rather than as a four-byte Win32 BOOL, and
        /// all imports use StdCall.
        /// </summary>
        [DllImport("BACAccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.I1)]
        private static extern bool BACnetInitNPExtParamNull(IntPtr pExtParam);
        [DllImport("BACAccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.I1)]
        private static extern bool BACnetInitNPExtParamReal(IntPtr pExtParam, float real);
        [DllImport("BACAccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.I1)]
        private static extern bool BACnetInitNPExtParamUnsigned(IntPtr pExtParam, uint nUnsigned);
        /// <summary>
        /// The boolean argument is also marshalled as one byte (U1), matching the one-byte return
        /// convention.
        /// </summary>
        [DllImport("BACAccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.I1)]
        private static extern bool BACnetInitNPExtParamBoolean(IntPtr pExtParam, [MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool boolean);
        [DllImport("BACAccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.I1)]
        private static extern bool BACnetInitNPExtParamDouble(IntPtr pExtParam, double fDouble);
        [DllImport("BACAccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.I1)]
        private static extern bool BACnetInitNPExtParamOctetString(IntPtr pExtParam, IntPtr pOctetString);
        [DllImport("BACAccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.I1)]
        private static extern bool BACnetInitNPExtParamBitString(IntPtr pExtParam, IntPtr pBitString);
        [DllImport("BACAccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.I1)]
        private static extern bool BACnetInitNPExtParamEnumerated(IntPtr pExtParam, Int32 enumerated);
        [DllImport("BACAccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.I1)]
        private static extern bool BACnetInitNPExtParamValue(IntPtr pExtParam, IntPtr pValue);

        [DllImport("BACAccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern BACnet.Types.BACnetDataType BACnetGetNPExtParamTag(IntPtr pExtParam);
        /// <summary>
        /// Declared to return double although BACnetInitNPExtParamReal takes a float, so RealValue
        /// comes back as a double.
        /// </summary>
        [DllImport("BACAccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern double BACnetGetNPExtParamReal(IntPtr pExtParam);
        [DllImport("BACAccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern uint BACnetGetNPExtParamUnsigned(IntPtr pExtParam);
        [DllImport("BACAccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.I1)]
        private static extern bool BACnetGetNPExtParamBoolean(IntPtr pExtParam);
        [DllImport("BACAccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern double BACnetGetNPExtParamDouble(IntPtr pExtParam);
        [DllImport("BACAccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern Int32 BACnetGetNPExtParamEnumerated(IntPtr pExtParam);
        [DllImport("BACAccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.SysInt)]
        private static extern IntPtr BACnetGetNPExtParamOctetStringPtr(IntPtr pExtParam);
        [DllImport("BACAccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.SysInt)]
        private static extern IntPtr BACnetGetNPExtParamBitStringPtr(IntPtr pExtParam);
        [DllImport("BACAccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.SysInt)]
        private static extern IntPtr BACnetGetNPExtParamValuePtr(IntPtr pExtParam);

        #endregion

        #region Constructors

        /// <summary>
        /// The parameterless form leaves the structure holding the null kind rather than unset
        /// memory.
        /// </summary>
        public BACnetNpEParameter()
            : base(BACnetNpEParameter.StructSize)
        {
            this.InitNull();
        }

        /// <summary>
        /// A double passed here is stored as a REAL through InitReal, which narrows it to float:
        /// 0.1 reads back from RealValue as about 0.100000001. InitDouble is the separate path that
        /// passes the full double.
        /// </summary>
        public BACnetNpEParameter(double realValue)
            : base(BACnetNpEParameter.StructSize)
        {
            this.InitReal(realValue);
        }

        public BACnetNpEParameter(uint uValue)
            : base(BACnetNpEParameter.StructSize)
        {
            this.InitUnsigned(uValue);
        }

        public BACnetNpEParameter(bool boolValue)
            : base(BACnetNpEParameter.StructSize)
        {
            this.InitBoolean(boolValue);
        }

        public BACnetNpEParameter(BACnetOctetString octetString)
            : base(BACnetNpEParameter.StructSize)
        {
            this.InitOctetString(octetString);
        }

        public BACnetNpEParameter(BACnetBitString bitString)
            : base(BACnetNpEParameter.StructSize)
        {
            this.InitBitString(bitString);
        }

        /// <summary>
        /// An Int32 argument selects the enumerated kind, so new BACnetNpEParameter(5) stores an
        /// enumerated value while 5u picks the unsigned constructor.
        /// </summary>
        public BACnetNpEParameter(Int32 enumValue)
            : base(BACnetNpEParameter.StructSize)
        {
            this.InitEnumerated(enumValue);
        }

        public BACnetNpEParameter(BACnetDevObjPropValue propValue)
            : base(BACnetNpEParameter.StructSize)
        {
            this.InitValue(propValue);
        }

        /// <summary>
        /// Wraps an existing parameter without initialising it, so Tag reports whatever kind the
        /// native memory already holds.
        /// </summary>
        public BACnetNpEParameter(IntPtr npEParameterPtr)
            : base(npEParameterPtr)
        {
        }

        #endregion

        #region Init

        /// <summary>
        /// Stores the null kind; the parameterless constructor calls it.
        /// </summary>
        public void InitNull()
        {
            if (!BACnetInitNPExtParamNull(this.DataPtr))
                throw new BACnetAccessException();
        }

        /// <summary>
        /// Narrows real to float before the call; values beyond float range become infinity.
        /// </summary>
        public void InitReal(double real)
        {
            if (!BACnetInitNPExtParamReal(this.DataPtr, (float)real))
                throw new BACnetAccessException();
        }

        public void InitUnsigned(uint nUnsigned)
        {
            if (!BACnetInitNPExtParamUnsigned(this.DataPtr, nUnsigned))
                throw new BACnetAccessException();
        }

        public void InitBoolean(bool boolean)
        {
            if (!BACnetInitNPExtParamBoolean(this.DataPtr, boolean))
                throw new BACnetAccessException();
        }

        /// <summary>
        /// Passes the full double unchanged, unlike InitReal.
        /// </summary>
        public void InitDouble(double fDouble)
        {
            if (!BACnetInitNPExtParamDouble(this.DataPtr, fDouble))
                throw new BACnetAccessException();
        }

        /// <summary>
        /// Only octetString's native address is passed to the native call; a null argument throws
        /// NullReferenceException before the call is made.
        /// </summary>
        public void InitOctetString(BACnetOctetString octetString)
        {
            if (!BACnetInitNPExtParamOctetString(this.DataPtr, octetString.DataPtr))
                throw new BACnetAccessException();
        }

        public void InitBitString(BACnetBitString bitString)
        {
            if (!BACnetInitNPExtParamBitString(this.DataPtr, bitString.DataPtr))
                throw new BACnetAccessException();
        }

        public void InitEnumerated(Int32 enumerated)
        {
            if (!BACnetInitNPExtParamEnumerated(this.DataPtr, enumerated))
                throw new BACnetAccessException();
        }

        /// <summary>
        /// Same pattern as the string inits: value's DataPtr is handed to the native call.
        /// </summary>
        public void InitValue(BACnetDevObjPropValue value)
        {
            if (!BACnetInitNPExtParamValue(this.DataPtr, value.DataPtr))
                throw new BACnetAccessException();
        }

        #endregion

        #region Properties

        #region Base Class Overrides

        public override int DataSize
        {
            get { return BACnetNpEParameter.StructSize; }
        }

        #endregion

        /// <summary>
        /// Read from native memory on every access; each typed getter below calls it once before
        /// its own native read.
        /// </summary>
        public BACnet.Types.BACnetDataType Tag
        {
            get { return BACnetGetNPExtParamTag(this.DataPtr); }
        }

        /// <summary>
        /// Throws InvalidCastException unless Tag is REAL, so reading the wrong kind never reaches
        /// the native getter.
        /// </summary>
        public double RealValue
        {
            get
            {
                if (this.Tag != BACnetDataType.BACNET_APPLICATION_TAG_REAL)
                    throw new System.InvalidCastException();

                return BACnetGetNPExtParamReal(this.DataPtr);
            }
        }

        public uint UnsignedValue
        {
            get
            {
                if (this.Tag != BACnetDataType.BACNET_APPLICATION_TAG_UNSIGNED_INT)
                    throw new System.InvalidCastException();

                return BACnetGetNPExtParamUnsigned(this.DataPtr);
            }
        }

        public bool BooleanValue
        {
            get
            {
                if (this.Tag != BACnetDataType.BACNET_APPLICATION_TAG_BOOLEAN)
                    throw new System.InvalidCastException();

                return BACnetGetNPExtParamBoolean(this.DataPtr);
            }
        }

        /// <summary>
        /// Returns the Int32 stored by InitEnumerated or the Int32 constructor; any other kind
        /// throws InvalidCastException.
        /// </summary>
        public Int32 EnumValue
        {
            get
            {
                if (this.Tag != BACnetDataType.BACNET_APPLICATION_TAG_ENUMERATED)
                    throw new System.InvalidCastException();

                return BACnetGetNPExtParamEnumerated(this.DataPtr);
            }
        }

        /// <summary>
        /// Raw address of the embedded octet string, guarded by the same tag check; OctetString
        /// builds on it.
        /// </summary>
        public IntPtr OctetStringPtr
        {
            get
            {
                if (this.Tag != BACnetDataType.BACNET_APPLICATION_TAG_OCTET_STRING)
                    throw new System.InvalidCastException();

                return BACnetGetNPExtParamOctetStringPtr(this.DataPtr);
            }
        }

        private BACnetOctetString octetString = null;
        /// <summary>
        /// One wrapper is created on first access and re-pointed on later ones, so every call
        /// returns the same object. OctetStringPtr runs before the assignment, so a wrong tag
        /// throws InvalidCastException and leaves any cached wrapper at its previous address.
        /// </summary>
        public BACnetOctetString OctetString
        {
            get
            {
                if (octetString == null)
                    octetString = new BACnetOctetString(this.OctetStringPtr);
                else
                    octetString.DataPtr = this.OctetStringPtr;

                return octetString;
            }
        }

        public IntPtr BitStringPtr
        {
            get
            {
                if (this.Tag != BACnetDataType.BACNET_APPLICATION_TAG_BIT_STRING)
                    throw new System.InvalidCastException();

                return BACnetGetNPExtParamBitStringPtr(this.DataPtr);
            }
        }

        private BACnetBitString bitString = null;
        /// <summary>
        /// Same caching as OctetString: the tag must be BIT_STRING, and the single wrapper is
        /// re-pointed at the embedded bit string on each access.
        /// </summary>
        public BACnetBitString BitString
        {
            get
            {
                if (bitString == null)
                    bitString = new BACnetBitString(this.BitStringPtr);
                else
                    bitString.DataPtr = this.BitStringPtr;

                return bitString;
            }
        }

        public IntPtr PropValuePtr
        {
            get
            {
                if (this.Tag != BACnetDataType.BACNET_APPLICATION_TAG_BACNETDEVOBJPROPVALUE)
                    throw new System.InvalidCastException();

                return BACnetGetNPExtParamValuePtr(this.DataPtr);
            }
        }

        private BACnetDevObjPropValue propertyValue = null;
        /// <summary>
        /// Same caching as OctetString, guarded by the device-object-property tag check in
        /// PropValuePtr.
        /// </summary>
        public BACnetDevObjPropValue PropValue
        {
            get
            {
                if (propertyValue == null)
                    propertyValue = new BACnetDevObjPropValue(this.PropValuePtr);
                else
                    propertyValue.DataPtr = this.PropValuePtr;

                return propertyValue;
            }
        }

        #endregion
    }
}
