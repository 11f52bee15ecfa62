/*
 * Reads and writes both fields only through exported functions of bacaccess.dll on the block
 * behind DataPtr, and managed code sees them through the private Class and Code properties.
 * Conversion reads both enums by value, so the returned LannonexErrorType holds no reference to
 * the native block.
 */
using System;
using System.Runtime.InteropServices;
using Lannonex.Data;
using BACnet.Types;

namespace BACnet.Access
{
    /// <summary>
    /// Wraps a native error class and error code pair and converts it to LannonexErrorType.
    /// </summary>
    public sealed class BACnetErrorType : BACnetData
    {
        // sizeof(BACNET_ERROR_CLASS) + sizeof(BACNET_ERROR_CODE)
        public const int StructSize = 8;

        #region [ Unmanaged Methods ]

        [DllImport("bacaccess.dll")]
        [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool BACnetInitErrorType(
            IntPtr errorTypePtr,
            BACnetErrorClass errClass,
            BACnetErrorCode errCode);

        [DllImport("bacaccess.dll")]
        private static extern BACnetErrorClass BACnetGetErrorTypeClass(IntPtr errorTypePtr);

        [DllImport("bacaccess.dll")]
        [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool BACnetSetErrorTypeClass(IntPtr errorTypePtr, BACnetErrorClass errClass);

        [DllImport("bacaccess.dll")]
        private static extern BACnetErrorCode BACnetGetErrorTypeCode(IntPtr errorTypePtr);

        [DllImport("bacaccess.dll")]
        [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool BACnetSetErrorTypeCode(IntPtr errorTypePtr, BACnetErrorCode errCode);

        [DllImport("bacaccess.dll")]
        [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool BACnetCopyErrorType(IntPtr destErrorTypePtr, IntPtr srcErrorTypePtr);

        #endregion


        #region [ Constructors ]

        public BACnetErrorType() : 
            base(StructSize) { }

        public BACnetErrorType(IntPtr errorTypePtr) :
            base(errorTypePtr) { }

        #endregion


        #region [ Conversions ]

        public LannonexErrorType ToLannonexErrorType()
        {
            return new LannonexErrorType(Class, Code);
        }

        /// <summary>
        /// Wraps a caller-supplied pointer in a temporary instance, reads class and code inside the
        /// using block and then disposes the wrapper. The result holds only enum values, so it is
        /// still usable after disposal.
        /// </summary>
        public static LannonexErrorType ToLannonexErrorType(IntPtr errorTypePtr)
        {
            using (BACnetErrorType errType = new BACnetErrorType(errorTypePtr)) {
                return errType.ToLannonexErrorType();
            }
        }

        /// <summary>
        /// Sets both fields in one native call and throws BACnetAccessException when that call
        /// reports failure.
        /// </summary>
        public void Init(BACnetErrorClass errClass, BACnetErrorCode errCode)
        {
            if (!BACnetInitErrorType(DataPtr, errClass, errCode)) {
                throw new BACnetAccessException();
            }
        }

        #endregion


        #region [ Properties ]

        public override int DataSize
        {
            get { return StructSize; }
        }

        /// <summary>
        /// These private pass-throughs are read by ToLannonexErrorType, and each access goes to the
        /// native block through DataPtr.
        /// </summary>
        private BACnetErrorClass Class
        {
            get { return BACnetGetErrorTypeClass(DataPtr); }
            set { BACnetSetErrorTypeClass(DataPtr, value); }
        }

        private BACnetErrorCode Code
        {
            get { return BACnetGetErrorTypeCode(DataPtr); }
            set { BACnetSetErrorTypeCode(DataPtr, value); }
        }

        #endregion
    }
}
