/*
 * Wraps a native reinitialise-device request that holds a reinit type and a password string.
 * Constructors either build a new block, which is initialised with a type if one is given, or wrap
 * an existing pointer. The type is read and written through bacaccess.dll, and the password is
 * exposed through a cached BACnetString wrapper. Native calls that return false throw
 * BACnetAccessException.
 */
using System;
using System.Runtime.InteropServices;
using BACnet.Types;

namespace BACnet.Access.ServiceInfo
{
    public sealed class BACnetReinitDevInfo : BACnetData
    {
        #region Public Constants

        public const int MaxPasswordChars = 20;
        public const int PwBufferSize = 41;
        /// <summary>
        /// With a 4-byte int this gives 4 + 41 + 4 = 49 bytes, and DataSize reports that total.
        /// </summary>
        public const int StructSize   = sizeof(int) + PwBufferSize + 4;

        #endregion

        #region Private Native Functions

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool BACnetInitReinitDevInfo(IntPtr infoPtr, BACnetReinitType reinitType);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool BACnetSetReinitDevInfoType(IntPtr infoPtr, BACnetReinitType reinitType);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern BACnetReinitType BACnetGetReinitDevInfoType(IntPtr infoPtr);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool BACnetCloneReinitDevInfoPassword(IntPtr infoPtr, IntPtr passwordPtr);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.SysInt)]
        private static extern IntPtr BACnetGetReinitDevInfoPasswordPtr(IntPtr infoPtr);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool BACnetCloneReinitDevInfo(IntPtr dstInfoPtr, IntPtr srcInfoPtr);

        #endregion

        #region Private Data Members

        /// <summary>
        /// Holds the password wrapper. It is null until Password is first read, and after that it
        /// is pointed again at the native address.
        /// </summary>
        private BACnetString password;

        #endregion

        #region Public Constructors

        /// <summary>
        /// No native init runs here; Init or CloneFrom has to fill the block.
        /// </summary>
        public BACnetReinitDevInfo() : base(StructSize)
        {}

        public BACnetReinitDevInfo(IntPtr infoPtr) :
            base(infoPtr)
        {}

        public BACnetReinitDevInfo(BACnetReinitType reinitType) :
            base(StructSize)
        {
            // A native init that returns false throws from the constructor, so an object built
            // with a type has always been initialised.
            Init(reinitType);
        }

        #endregion

        #region Public Methods

        public void Init(BACnetReinitType type)
        {
            if (!BACnetInitReinitDevInfo(DataPtr, type))
                throw new BACnetAccessException();
        }

        public void CloneFrom(BACnetReinitDevInfo info)
        {
            // info must not be null, because its DataPtr is passed straight to the native clone.
            if (!BACnetCloneReinitDevInfo(DataPtr, info.DataPtr))
                throw new BACnetAccessException();
        }

        #endregion

        #region Public Properties

        public override int DataSize
        {
            get { return StructSize; }
        }

        public BACnetReinitType Type
        {
            get { return BACnetGetReinitDevInfoType(DataPtr); }
            set
            {
                // A false native return becomes a BACnetAccessException.
                if (!BACnetSetReinitDevInfoType(DataPtr, value))
                    throw new BACnetAccessException();
            }
        }

        private IntPtr PasswordPtr
        {
            get { return BACnetGetReinitDevInfoPasswordPtr(DataPtr); }
        }

        public BACnetString Password
        {
            get
            {
                // Pointing the same wrapper again on every read means a reference kept by a caller
                // follows this object's current password address.
                if (password == null)
                    password = new BACnetString(PasswordPtr);
                else
                    password.DataPtr = PasswordPtr;

                return password;
            }
        }

        #endregion

    }
}
