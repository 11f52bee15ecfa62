/*
 * Wraps a fixed-size native tagged value whose kind is one of the nine this class can set: null,
 * real, unsigned, boolean, double, enumerated, octet string, bit string or reference. An Init
 * method, called directly or through the matching constructor, sets kind and value in one native
 * call and throws BACnetAccessException when the library returns false. Reads go through Tag: each
 * typed getter asks the library for the current tag, throws InvalidCastException unless it
 * matches, then fetches the value. The three compound kinds come back as cached wrapper objects
 * that are repointed at the library's pointer on every read.
 */
using System;
using System.Runtime.InteropServices;
using BACnet.Types;
using BACnet.Access;

namespace BACnet.Access.Event
{
    public sealed class BACnetEPEParameter : BACnetData
    {
        /// <summary>
        /// Passed to the base by every constructor except the pointer one, and reported by
        /// DataSize.
        /// </summary>
        public const int StructSize = 29;

        /// <summary>
        /// Cached wrappers for the three compound kinds; each stays null until its property is
        /// first read with a matching tag, then is reused and repointed.
        /// </summary>
        private BACnetOctetString octetString;
        private BACnetBitString bitString;
        private BACnetDevObjPropReference reference;

        #region AccessDll

        /// <summary>
        /// Each Init entry point returns a one-byte bool, read through U1; on false the matching
        /// Init method throws BACnetAccessException.
        /// </summary>
        [DllImport(Const.AccessDll, CallingConvention = Const.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool BACnetInitEP2ExtParamNull(IntPtr pExtParam);

        [DllImport(Const.AccessDll, CallingConvention = Const.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool BACnetInitEP2ExtParamReal(IntPtr pExtParam, float real);

        [DllImport(Const.AccessDll, CallingConvention = Const.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool BACnetInitEP2ExtParamUnsigned(IntPtr pExtParam, uint nUnsigned);

        [DllImport(Const.AccessDll, CallingConvention = Const.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool BACnetInitEP2ExtParamBoolean(IntPtr pExtParam, byte boolean);

        [DllImport(Const.AccessDll, CallingConvention = Const.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool BACnetInitEP2ExtParamDouble(IntPtr pExtParam, double fDouble);

        [DllImport(Const.AccessDll, CallingConvention = Const.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool BACnetInitEP2ExtParamEnumerated(IntPtr pExtParam, Int32 enumerated);

        [DllImport(Const.AccessDll, CallingConvention = Const.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool BACnetInitEP2ExtParamOctetString(IntPtr pExtParam, IntPtr pOctetString);

        [DllImport(Const.AccessDll, CallingConvention = Const.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool BACnetInitEP2ExtParamBitString(IntPtr pExtParam, IntPtr pBitString);

        [DllImport(Const.AccessDll, CallingConvention = Const.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool BACnetInitEP2ExtParamReference(IntPtr pExtParam, IntPtr pReference);

        /// <summary>
        /// The tag that every typed getter compares against before fetching a value.
        /// </summary>
        [DllImport(Const.AccessDll, CallingConvention = Const.StdCall)]
        private static extern BACnetDataType BACnetGetEP2ExtParamTag(IntPtr pExtParam);

        [DllImport(Const.AccessDll, CallingConvention = Const.StdCall)]
        private static extern double BACnetGetEP2ExtParamReal(IntPtr pExtParam);

        [DllImport(Const.AccessDll, CallingConvention = Const.StdCall)]
        private static extern uint BACnetGetEP2ExtParamUnsigned(IntPtr pExtParam);

        [DllImport(Const.AccessDll, CallingConvention = Const.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool BACnetGetEP2ExtParamBoolean(IntPtr pExtParam);

        [DllImport(Const.AccessDll, CallingConvention = Const.StdCall)]
        private static extern double BACnetGetEP2ExtParamDouble(IntPtr pExtParam);

        [DllImport(Const.AccessDll, CallingConvention = Const.StdCall)]
        private static extern Int32 BACnetGetEP2ExtParamEnumerated(IntPtr pExtParam);

        [DllImport(Const.AccessDll, CallingConvention = Const.StdCall)]
        [return: MarshalAs(UnmanagedType.SysInt)]
        private static extern IntPtr BACnetGetEP2ExtParamOctetStringPtr(IntPtr pExtParam);

        [DllImport(Const.AccessDll, CallingConvention = Const.StdCall)]
        [return: MarshalAs(UnmanagedType.SysInt)]
        private static extern IntPtr BACnetGetEP2ExtParamBitStringPtr(IntPtr pExtParam);

        [DllImport(Const.AccessDll, CallingConvention = Const.StdCall)]
        [return: MarshalAs(UnmanagedType.SysInt)]
        private static extern IntPtr BACnetGetEP2ExtParamReferencePtr(IntPtr pExtParam);
        #endregion

        /// <summary>
        /// Unlike the pointer constructor, this one tags the new value as null at once, so Tag has
        /// a defined kind before any other Init runs.
        /// </summary>
        public BACnetEPEParameter()
            : base(StructSize, Flags.Nothing)
        {
            InitNull();
        }

        /// <summary>
        /// Runs no Init; the existing native value's tag decides which getters succeed.
        /// </summary>
        public BACnetEPEParameter(IntPtr ePEParameterPtr)
            : base(ePEParameterPtr, Flags.Nothing)
        { }

        /// <summary>
        /// The typed constructors pick the kind by the C# argument type: bool gives boolean, Int32
        /// enumerated and uint unsigned, so new BACnetEPEParameter(5) builds an enumerated value
        /// while 5u builds an unsigned one.
        /// </summary>
        public BACnetEPEParameter(BACnetBitString parameter)
            : base(StructSize, Flags.Nothing)
        {
            InitBitString(parameter);
        }

        public BACnetEPEParameter(bool parameter)
            : base(StructSize, Flags.Nothing)
        {
            InitBoolean(parameter);
        }

        public BACnetEPEParameter(BACnetDevObjPropReference parameter)
            : base(StructSize, Flags.Nothing)
        {
            InitReference(parameter);
        }

        public BACnetEPEParameter(Int32 parameter)
            : base(StructSize, Flags.Nothing)
        {
            InitEnumerated(parameter);
        }

        public BACnetEPEParameter(BACnetOctetString parameter)
            : base(StructSize, Flags.Nothing)
        {
            InitOctetString(parameter);
        }

        public BACnetEPEParameter(uint parameter)
            : base(StructSize, Flags.Nothing)
        {
            InitUnsigned(parameter);
        }

        /// <summary>
        /// A double fits two kinds, so the tag chooses: BAC_TAG_DOUBLE keeps full precision,
        /// BAC_TAG_REAL narrows to float in InitReal, and any other tag throws ArgumentException
        /// with the message invalid tag and the tag's enum name as parameter name.
        /// </summary>
        public BACnetEPEParameter(double parameter, BACnetDataType tag)
            : base(StructSize, Flags.Nothing)
        {
            if(tag == BACnetDataType.BAC_TAG_DOUBLE)
            {
                InitDouble(parameter);
            }
            else if(tag == BACnetDataType.BAC_TAG_REAL)
            {
                InitReal(parameter);
            }
            else
            {
                throw new ArgumentException("invalid tag", tag.ToString());
            }
        }

        public void InitNull()
        {
            if(!BACnetInitEP2ExtParamNull(DataPtr))
            {
                throw new BACnetAccessException();
            }
        }

        public void InitReal(double real)
        {
            // The native entry takes a float, so the double is narrowed first: 0.1 is stored as
            // about 0.100000001, and magnitudes beyond float range become infinity.
            if(!BACnetInitEP2ExtParamReal(DataPtr, (float)real))
            {
                throw new BACnetAccessException();
            }
        }

        public void InitUnsigned(uint nUnsigned)
        {
            if(!BACnetInitEP2ExtParamUnsigned(DataPtr, nUnsigned))
            {
                throw new BACnetAccessException();
            }
        }

        public void InitBoolean(bool value)
        {
            // The native entry takes a byte, so true is sent as 1 and false as 0.
            if(!BACnetInitEP2ExtParamBoolean(DataPtr, value ? (byte) 1 : (byte) 0))
            {
                throw new BACnetAccessException();
            }
        }

        public void InitDouble(double fDouble)
        {
            if(!BACnetInitEP2ExtParamDouble(DataPtr, fDouble))
            {
                throw new BACnetAccessException();
            }
        }

        public void InitEnumerated(Int32 enumerated)
        {
            if(!BACnetInitEP2ExtParamEnumerated(DataPtr, enumerated))
            {
                throw new BACnetAccessException();
            }
        }

        public void InitOctetString(BACnetOctetString octetString)
        {
            // Passes the wrapper's DataPtr to the library; a null argument throws
            // NullReferenceException before the call, and the same holds for InitBitString and
            // InitReference.
            if(!BACnetInitEP2ExtParamOctetString(DataPtr, octetString.DataPtr))
            {
                throw new BACnetAccessException();
            }
        }

        public void InitBitString(BACnetBitString bitString)
        {
            if(!BACnetInitEP2ExtParamBitString(DataPtr, bitString.DataPtr))
            {
                throw new BACnetAccessException();
            }
        }

        public void InitReference(BACnetDevObjPropReference reference)
        {
            if(!BACnetInitEP2ExtParamReference(DataPtr, reference.DataPtr))
            {
                throw new BACnetAccessException();
            }
        }

        public override int DataSize
        {
            get { return StructSize; }
        }

        public BACnetDataType Tag
        {
            // Fetched from the library on every read and never cached, so it follows the latest
            // Init on the native value.
            get { return BACnetGetEP2ExtParamTag(DataPtr); }
        }

        public bool IsNull
        {
            get { return (Tag == BACnetDataType.BAC_TAG_NULL); }
        }

        public double Real
        {
            get
            {
                // Each typed getter makes two native calls, one for Tag and one for the value, and
                // throws InvalidCastException on a mismatch: after InitUnsigned(7), Unsigned
                // passes the check while Real, Double or Enumerated throw.
                if(Tag != BACnetDataType.BAC_TAG_REAL)
                {
                    throw new InvalidCastException();
                }
                return BACnetGetEP2ExtParamReal(DataPtr);
            }
        }

        public uint Unsigned
        {
            get
            {
                if(Tag != BACnetDataType.BAC_TAG_UNSIGNED)
                {
                    throw new InvalidCastException();
                }
                return BACnetGetEP2ExtParamUnsigned(DataPtr);
            }
        }

        public bool Boolean
        {
            get
            {
                if(Tag != BACnetDataType.BAC_TAG_BOOLEAN)
                {
                    throw new InvalidCastException();
                }
                return BACnetGetEP2ExtParamBoolean(DataPtr);
            }
        }

        public double Double
        {
            get
            {
                if(Tag != BACnetDataType.BAC_TAG_DOUBLE)
                {
                    throw new InvalidCastException();
                }
                return BACnetGetEP2ExtParamDouble(DataPtr);
            }
        }

        public Int32 Enumerated
        {
            get
            {
                if(Tag != BACnetDataType.BAC_TAG_ENUMERATED)
                {
                    throw new InvalidCastException();
                }
                return BACnetGetEP2ExtParamEnumerated(DataPtr);
            }
        }

        /// <summary>
        /// Public, unlike the bit string and reference pointers, but it runs the same tag check, so
        /// reading it directly on another kind also throws.
        /// </summary>
        public IntPtr OctetStringPtr
        {
            get
            {
                if(Tag != BACnetDataType.BAC_TAG_OCTET_STRING)
                {
                    throw new InvalidCastException();
                }
                return BACnetGetEP2ExtParamOctetStringPtr(DataPtr);
            }
        }

        public BACnetOctetString OctetString
        {
            get
            {
                // OctetStringPtr is evaluated before the field is assigned, so a tag mismatch
                // throws without creating or repointing the cached wrapper; later reads reuse the
                // same object and move its DataPtr, so a wrapper returned earlier follows too.
                if(octetString == null)
                {
                    octetString = new BACnetOctetString(OctetStringPtr);
                }
                else
                {
                    octetString.DataPtr = OctetStringPtr;
                }
                return octetString;
            }
        }

        private IntPtr BitStringPtr
        {
            get
            {
                // Throws on a mismatch before asking the library, which also leaves the BitString
                // cache untouched in that case.
                if(Tag != BACnetDataType.BAC_TAG_BIT_STRING)
                {
                    throw new InvalidCastException();
                }
                return BACnetGetEP2ExtParamBitStringPtr(DataPtr);
            }
        }

        public BACnetBitString BitString
        {
            get
            {
                // Same cache pattern as OctetString: one wrapper per instance, created on the
                // first matching read and repointed on each later one.
                if(bitString == null)
                {
                    bitString = new BACnetBitString(BitStringPtr);
                }
                else
                {
                    bitString.DataPtr = BitStringPtr;
                }
                return bitString;
            }
        }

        private IntPtr ReferencePtr
        {
            get
            {
                // Guards the reference pointer like the other kinds; Reference relies on this
                // throw to leave its cache as it was.
                if(Tag != BACnetDataType.BAC_TAG_REFERENCE)
                {
                    throw new InvalidCastException();
                }
                return BACnetGetEP2ExtParamReferencePtr(DataPtr);
            }
        }

        public BACnetDevObjPropReference Reference
        {
            get
            {
                // Returns the same BACnetDevObjPropReference object on every successful read; a
                // wrapper held by a caller keeps its last pointer until Reference is read again.
                if(reference == null)
                {
                    reference = new BACnetDevObjPropReference(ReferencePtr);
                }
                else
                {
                    reference.DataPtr = ReferencePtr;
                }
                return reference;
            }
        }
    }
}
