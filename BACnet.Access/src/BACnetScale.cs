/*
 * Wraps a native scale record that holds either a real or an integer factor, told apart by the
 * data-type tag the native library reports. Constructors allocate StructSize bytes and pick a
 * form, or wrap an existing pointer and optionally overwrite it from a LannonexScale. The typed
 * getters check Tag before reading, while ToLannonexScale and InitFrom switch on the tag to move
 * values between this record and the managed LannonexScale. Failed native init calls throw
 * BACnetAccessException, but Copy reports failure as false.
 */
using System;
using System.Runtime.InteropServices;

using Lannonex.Data;
using BACnet.Types;

namespace BACnet.Access
{
    public sealed class BACnetScale : BACnetData
    {
        public const int StructSize = 8; // sizeof(BACnetScale)

        /// <summary>
        /// Unlike the pointer-only constructor, this one initialises the record, in the real form
        /// with value 0.
        /// </summary>
        public BACnetScale() : base(StructSize, BACnetData.Flags.Nothing)
        {
            InitReal(0);
        }

        public BACnetScale(double floatScale) : base(StructSize, BACnetData.Flags.Nothing)
        {
            InitReal(floatScale);
        }


        /// <summary>
        /// Integer form. An int argument selects this overload over the double one, so new
        /// BACnetScale(2) is an integer scale while new BACnetScale(2.0) is a real one.
        /// </summary>
        public BACnetScale(int integerScale) : base(StructSize, BACnetData.Flags.Nothing)
        {
            InitInteger(integerScale);
        }

        public BACnetScale(LannonexScale lannonexScale) : base(StructSize, BACnetData.Flags.Nothing)
        {
            InitFrom(lannonexScale);
        }

        /// <summary>
        /// Writes the managed scale into the memory at scalePtr rather than allocating.
        /// </summary>
        public BACnetScale(IntPtr scalePtr, LannonexScale lannonexScale) : base(scalePtr, BACnetData.Flags.Nothing)
        {
            InitFrom(lannonexScale);
        }

        /// <summary>
        /// Wraps existing memory without any init call, so Tag reports whatever form is already
        /// stored there.
        /// </summary>
        public BACnetScale(IntPtr scalePtr) : base(scalePtr, BACnetData.Flags.Nothing)
        {
        }

        /// <summary>
        /// Reads Tag once and returns the matching value; a tag other than integer or real throws
        /// InvalidOperationException.
        /// </summary>
        public LannonexScale ToLannonexScale()
        {
            BACnetDataType type = Tag;
            switch (type)
            {
                case BACnetDataType.BACNET_INTEGER:
                    return new LannonexScale(IntegerScale);
                case BACnetDataType.BACNET_REAL:
                    return new LannonexScale(FloatScale);
                default:
                    throw new InvalidOperationException();
            }
        }

        public static LannonexScale ToLannonexScale(IntPtr scalePtr)
        {
            using (var s = new BACnetScale(scalePtr))
            {
                return s.ToLannonexScale();
            }
        }

        /// <summary>
        /// Dispatches on the managed tag, with explicit casts to the parameter types of InitInteger
        /// and InitReal; any other tag throws ArgumentException.
        /// </summary>
        public void InitFrom(LannonexScale lannonexScale)
        {
            switch (lannonexScale.Tag)
            {
                case BACnetDataType.BACNET_INTEGER:
                    InitInteger((int)lannonexScale.IntegerScale);
                    break;
                case BACnetDataType.BACNET_REAL:
                    InitReal((double)lannonexScale.FloatScale);
                    break;
                default:
                    throw new ArgumentException("LannonexScale.Tag");
            }
        }

        /// <summary>
        /// The value is narrowed to float before the native call, so precision beyond single
        /// precision is lost: for example, 0.1 is stored as the nearest float, about
        /// 0.100000001490116.
        /// </summary>
        public void InitReal(double floatValue)
        {
            if (BACnetInitScaleReal(DataPtr, (float)floatValue) == 0)
                throw new BACnetAccessException();
        }

        public void InitInteger(int integerValue)
        {
            if (BACnetInitScaleInt(DataPtr, integerValue) == 0)
                throw new BACnetAccessException();
        }

        /// <summary>
        /// Unlike the init methods, a failed native copy returns false instead of throwing.
        /// </summary>
        public bool Copy(IntPtr srcScalePtr)
        {
            return BACnetCopyScale(DataPtr, srcScalePtr) == 0 ? false : true;
        }

        public override BACnetDataType DataType { get { return BACnetDataType.BACNET_SCALE; } }

        public override int DataSize { get { return StructSize; } }

        /// <summary>
        /// Throws ArgumentException when the record is not in the real form; the exception's
        /// parameter name is the tag's text.
        /// </summary>
        public double FloatScale
        {
            get
            {
                if (Tag != BACnetDataType.BACNET_REAL)
                    throw new ArgumentException("invalid tag", Tag.ToString());

                return BACnetGetScaleFloatScale(DataPtr);
            }
        }

        /// <summary>
        /// Throws ArgumentException when the record is not in the integer form; the exception's
        /// parameter name is the tag's text.
        /// </summary>
        public int IntegerScale
        {
            get
            {
                if (Tag != BACnetDataType.BACNET_INTEGER)
                    throw new ArgumentException("invalid tag", Tag.ToString());

                return BACnetGetScaleIntegerScale(DataPtr);
            }
        }

        /// <summary>
        /// Read from the native record on every access, so it follows any later Init or Copy.
        /// </summary>
        public BACnetDataType Tag { get { return BACnetGetScaleType(DataPtr); } }

        //BOOLEAN __stdcall BACnetInitScaleReal(BACnetScale* scalePtr, float floatScale);

        [DllImport("bacaccess.dll", EntryPoint = "BACnetInitScaleReal",
            CallingConvention = CallingConvention.StdCall)]
        static private extern byte BACnetInitScaleReal(
            IntPtr scalePtr,
            float floatScale);

        //BOOLEAN __stdcall BACnetInitScaleInt(BACnetScale* pScale, int integerScale);

        [DllImport("bacaccess.dll", EntryPoint = "BACnetInitScaleInt",
            CallingConvention = CallingConvention.StdCall)]
        static private extern byte BACnetInitScaleInt(
            IntPtr scalePtr,
            Int32 integerScale);

        //BACnetDataType __stdcall BACnetGetScaleType(const BACnetScale* pScale);

        [DllImport("bacaccess.dll", EntryPoint = "BACnetGetScaleType",
            CallingConvention = CallingConvention.StdCall)]
        static private extern BACnetDataType BACnetGetScaleType(
            IntPtr scalePtr);

        //double __stdcall BACnetGetScaleFloatScale(const BACnetScale* pScale);

        [DllImport("bacaccess.dll", EntryPoint = "BACnetGetScaleFloatScale",
            CallingConvention = CallingConvention.StdCall)]
        static private extern Double BACnetGetScaleFloatScale(
            IntPtr scalePtr);

        //int __stdcall BACnetGetScaleIntegerScale(const BACnetScale* pScale);

        [DllImport("bacaccess.dll", EntryPoint = "BACnetGetScaleIntegerScale",
            CallingConvention = CallingConvention.StdCall)]
        static private extern Int32 BACnetGetScaleIntegerScale(
            IntPtr scalePtr);

        //BOOLEAN __stdcall BACnetCopyScale(BACnetScale* pDestScale, const BACnetScale* pSrcScale);

        [DllImport("bacaccess.dll", EntryPoint = "BACnetCopyScale",
            CallingConvention = CallingConvention.StdCall)]
        static private extern byte BACnetCopyScale(IntPtr destScalePtr, IntPtr srcScalePtr);
    }
}
