/*
 * Wraps a native struct in bacaccess.dll that stores a pointer to a sequence of read lists and
 * their count. Init stores the pointer and count, GetInfoList returns the address of one list by
 * index, and the clone calls copy another instance's contents into this one. Failing Init or clone
 * calls throw BACnetAccessException, while the count and list getters call through unchecked.
 */
using System;
using System.Runtime.InteropServices;

using BACnet.Types;
using BACnet.Access.ServiceInfo;

namespace BACnet.Access.ServiceInfo
{
    public sealed class BACnetReadMulInfo : BACnetData
    {
        public const int StructSize = 8;

        #region dll import

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern byte BACnetInitReadMulInfo(IntPtr pInfo, IntPtr readSpec, UInt32 nListCount);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern int BACnetGetReadMulInfoCount(IntPtr pInfo);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.SysInt)]
        private static extern IntPtr BACnetGetReadMulInfoList(IntPtr pInfo, UInt32 nIndex);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern byte BACnetCloneReadMulInfo(IntPtr pDestInfo, IntPtr pSrcInfo);

        #endregion

        public BACnetReadMulInfo() : base(StructSize, BACnetData.Flags.Nothing)
        {
        }

        public BACnetReadMulInfo(IntPtr readMulInfoPtr) : base(readMulInfoPtr, BACnetData.Flags.Nothing)
        {
        }

        /// <summary>
        /// Allocates a struct and runs Init with the given list pointer and count.
        /// </summary>
        public BACnetReadMulInfo(IntPtr readListPtr, int listCount) : base(StructSize, BACnetData.Flags.Nothing)
        {
            Init(readListPtr, listCount);
        }

        public BACnetReadMulInfo(BACnetReadMulInfo info) : base(StructSize, BACnetData.Flags.Nothing)
        {
            CloneFrom(info);
        }

        /// <summary>
        /// The count is cast to uint without a check, so a negative value wraps; for example, -1
        /// becomes 4294967295.
        /// </summary>
        public void Init(IntPtr readListPtr, int nListCount)
        {
            if (0 == BACnetInitReadMulInfo(DataPtr, readListPtr, (uint)nListCount))
                throw new BACnetAccessException();
        }

        /// <summary>
        /// nIndex goes through the same unchecked uint cast. The returned native address can be
        /// wrapped with BACnetReadList's IntPtr constructor.
        /// </summary>
        public IntPtr GetInfoList(int nIndex)
        {
            return BACnetGetReadMulInfoList(DataPtr, (uint)nIndex);
        }

        /// <summary>
        /// Copies the source struct's contents into this instance through the native clone call.
        /// </summary>
        public void CloneFrom(IntPtr srcInfoPtr)
        {
            if (0 == BACnetCloneReadMulInfo(DataPtr, srcInfoPtr))
                throw new BACnetAccessException();
        }

        public void CloneFrom(BACnetReadMulInfo srcInfo)
        {
            CloneFrom(srcInfo.DataPtr);
        }

        #region BACnetData

        public override int DataSize
        {
            get
            {
                return StructSize;
            }
        }

        #endregion

        /// <summary>
        /// The count as stored in the native struct, read fresh on every access.
        /// </summary>
        public int InfoCount
        {
            get
            {
                return BACnetGetReadMulInfoCount(DataPtr);
            }

        }

    }
}
