/*
 * Wraps one read-result item that lives in native memory and calls bacaccess.dll to reach its
 * property ID, array index, status flag, value and error. Each accessor passes DataPtr to a native
 * export. The setters and the init, clone, copy and error methods turn a false native return into
 * a BACnetAccessException. Status decides which half of the item is meaningful: when it is true
 * the value is read, and when it is false the error class and code are read. Value and Error
 * return wrapper objects that are cached in fields and pointed at the current native address on
 * every read.
 */
using System;
using System.Runtime.InteropServices;
using BACnet.Types;
using Lannonex.Data;

namespace BACnet.Access.ServiceInfo
{
    public sealed class BACnetReadResultItem : BACnetData
    {
        #region Public Constants

        /// <summary>
        /// DataSize reports this byte size, and the parameterless and copy constructors pass it to
        /// the base constructor when this object builds its own block instead of wrapping an
        /// existing pointer.
        /// </summary>
        public const int StructSize = 33;

        #endregion

        #region Public Native Functions

        /// <summary>
        /// The exports are public, so other code can call them on raw item pointers directly. Each
        /// bool export marshals a one-byte result as its success flag.
        /// </summary>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        public static extern bool BACnetInitReadResultItem(IntPtr pItem, IntPtr pBuffer, int nBufferSize);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        public static extern bool BACnetSetReadResultItemID(IntPtr pItem, BACnetPropertyID propID);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern BACnetPropertyID BACnetGetReadResultItemID(IntPtr pItem);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        public static extern bool BACnetSetReadResultItemIndex(IntPtr pItem, int index);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int BACnetGetReadResultItemIndex(IntPtr pItem);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        public static extern bool BACnetSetReadResultItemStatus(IntPtr pItem, [MarshalAs(UnmanagedType.U1)] bool fStatus);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        public static extern bool BACnetGetReadResultItemStatus(IntPtr pItem);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.SysInt)]
        public static extern IntPtr BACnetGetReadResultItemValuePtr(IntPtr pItem);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.SysInt)]
        public static extern IntPtr BACnetGetReadResultItemErrPtr(IntPtr pItem);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern BACnetErrorClass BACnetGetReadResultItemErrClass(IntPtr pItem);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern BACnetErrorCode BACnetGetReadResultItemErrCode(IntPtr pItem);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        public static extern bool BACnetCloneReadResultItemValue(IntPtr pItem, IntPtr pValue);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        public static extern bool BACnetCopyReadResultItem(IntPtr pDestItem, IntPtr pSrcItem);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        public static extern bool BACnetSetReadResultItemError(IntPtr pDestItem, BACnetErrorClass errClass, BACnetErrorCode errCode);

        #endregion

        #region Private Data Members

        /// <summary>
        /// Holds the wrapper for the value region. It is null until Value is first read, and after
        /// that the same object is pointed at the current native address.
        /// </summary>
        private BACnetPropContents value;
        /// <summary>
        /// Holds the wrapper for the error region and is handled the same way as value, but through
        /// Error.
        /// </summary>
        private BACnetErrorType error;

        #endregion

        #region Public Constructor

        /// <summary>
        /// No native init call runs here, so the block stays as the base constructor leaves it
        /// until Init or CopyFrom is called.
        /// </summary>
        public BACnetReadResultItem() :
            base(StructSize) {}

        /// <summary>
        /// Wraps an existing native item, such as an address from BACnetReadResultList.GetItemPtr,
        /// without initialising or copying it.
        /// </summary>
        public BACnetReadResultItem(IntPtr readResultItemPtr) :
            base(readResultItemPtr) {}

        public BACnetReadResultItem(BACnetReadResultItem srcItem) :
            base(StructSize)
        {
            // If the native copy fails, the constructor throws and no object is produced.
            CopyFrom(srcItem);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Passes a caller-supplied buffer and its size to the native init; the native side decides
        /// what goes into that buffer.
        /// </summary>
        public void Init(IntPtr pBuffer, int nBufferSize)
        {
            if (!BACnetInitReadResultItem(DataPtr, pBuffer, nBufferSize))
                throw new BACnetAccessException();
        }

        public void CloneValueFrom(BACnetPropContents value)
        {
            // value must not be null, because its DataPtr is read directly and a null reference
            // would throw before the native call.
            if (!BACnetCloneReadResultItemValue(DataPtr, value.DataPtr))
                throw new BACnetAccessException();
        }

        public void CopyFrom(BACnetReadResultItem srcItem)
        {
            // srcItem must not be null either. On a false return the state of this item is
            // whatever the native copy left.
            if (!BACnetCopyReadResultItem(DataPtr, srcItem.DataPtr))
                throw new BACnetAccessException();
        }

        /// <summary>
        /// Stores an error class and code in the item. Callers such as ToLannonexPropValue read ErrClass
        /// and ErrCode when Status is false.
        /// </summary>
        public void SetItemError(BACnetErrorClass errClass, BACnetErrorCode errCode)
        {
            if (!BACnetSetReadResultItemError(DataPtr, errClass, errCode))
                throw new BACnetAccessException();
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Returns the fixed size, so every instance reports the same value whichever constructor
        /// built it.
        /// </summary>
        public override int DataSize
        {
            get { return StructSize; }
        }

        public IntPtr ValuePtr
        {
            // The address is asked from the native side on every read and is never stored.
            get { return BACnetGetReadResultItemValuePtr(DataPtr); }
        }

        public BACnetPropContents Value
        {
            get
            {
                // The wrapper is pointed again on every read. A caller who kept an earlier
                // reference therefore sees it move to the current value address instead of holding
                // a stale pointer.
                if (value == null)
                    value = new BACnetPropContents(ValuePtr);
                else
                    value.DataPtr = ValuePtr;

                return value;
            }
        }

        public IntPtr ErrorPtr
        {
            get { return BACnetGetReadResultItemErrPtr(DataPtr); }
        }

        public BACnetErrorType Error
        {
            get
            {
                // Works the same way as Value but for the error region. It is only meaningful when
                // Status is false.
                if (error == null)
                    error = new BACnetErrorType(ErrorPtr);
                else
                    error.DataPtr = ErrorPtr;

                return error;
            }
        }

        public BACnetPropertyID PropertyID
        {
            get { return BACnetGetReadResultItemID(DataPtr); }
            set
            {
                // A false return from the native setter becomes a BACnetAccessException, so a
                // rejected ID is never ignored without notice.
                if (!BACnetSetReadResultItemID(DataPtr, value))
                    throw new BACnetAccessException();
            }
        }

        public int Index
        {
            get { return BACnetGetReadResultItemIndex(DataPtr); }
            set
            {
                if (!BACnetSetReadResultItemIndex(DataPtr, value))
                    throw new BACnetAccessException();
            }
        }

        /// <summary>
        /// The list conversion branches on this flag: true reads Value, false builds an error from
        /// ErrClass and ErrCode.
        /// </summary>
        public bool Status
        {
            get { return BACnetGetReadResultItemStatus(DataPtr); }
            set
            {
                if (!BACnetSetReadResultItemStatus(DataPtr, value))
                    throw new BACnetAccessException();
            }
        }

        public BACnetErrorClass ErrClass
        {
            // Reads the native class directly and pairs with ErrCode; SetItemError writes both of
            // them in one native call.
            get { return BACnetGetReadResultItemErrClass(DataPtr); }
        }

        public BACnetErrorCode ErrCode
        {
            get { return BACnetGetReadResultItemErrCode(DataPtr); }
        }

        #endregion
    }
}
