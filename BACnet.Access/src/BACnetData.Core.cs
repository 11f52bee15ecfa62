using System;
using System.Runtime.InteropServices;

using BACnet.Types;

namespace BACnet.Access
{
    /// <summary>
    /// Base of every wrapper of a native BACnet structure. It either allocates the StructSize bytes
    /// the derived class passes (and frees them on Dispose), or wraps a native pointer it is given
    /// without owning it.
    /// </summary>
    public class BACnetData : IDisposable
    {
        /// <summary>
        /// How the wrapper was created.
        /// </summary>
        [Flags]
        public enum Flags
        {
            Nothing = 0,
            IsArray = 1
        }

        protected IntPtr dataPtr;
        private bool ownsData;
        private readonly Flags flags;
        private readonly int size;

        protected BACnetData()
        {
        }

        protected BACnetData(int size) : this(size, Flags.Nothing)
        {
        }

        /// <summary>
        /// Allocates size bytes of zeroed native memory, owned and freed by this wrapper.
        /// </summary>
        protected BACnetData(int size, Flags flags)
        {
            this.flags = flags;
            this.size = size;
            dataPtr = Marshal.AllocHGlobal(size > 0 ? size : 1);
            ownsData = true;
            for (int i = 0; i < size; i++)
            {
                Marshal.WriteByte(dataPtr, i, 0);
            }
        }

        protected BACnetData(IntPtr dataPtr) : this(dataPtr, Flags.Nothing)
        {
        }

        /// <summary>
        /// Wraps native memory the wrapper does not own.
        /// </summary>
        protected BACnetData(IntPtr dataPtr, Flags flags)
        {
            this.flags = flags;
            this.dataPtr = dataPtr;
        }

        ~BACnetData()
        {
            Dispose(false);
        }

        /// <summary>
        /// The native structure. Setting it releases a structure this wrapper allocated and makes
        /// the wrapper a view of the given memory.
        /// </summary>
        public IntPtr DataPtr
        {
            get { return dataPtr; }
            set
            {
                if (ownsData && dataPtr != IntPtr.Zero && dataPtr != value)
                {
                    Marshal.FreeHGlobal(dataPtr);
                }
                ownsData = false;
                dataPtr = value;
                OnChangedDataPtr();
            }
        }

        /// <summary>
        /// Size of the native structure; by default the size allocated, 0 for a wrapped pointer.
        /// </summary>
        public virtual int DataSize => size;

        /// <summary>
        /// The native data type of the structure; all bits set when the wrapper does not name one.
        /// </summary>
        public virtual BACnetDataType DataType
        {
            get { return UnknownDataType; }
        }

        public virtual bool HasDataType => DataType != UnknownDataType;

        protected const BACnetDataType UnknownDataType = unchecked((BACnetDataType)(-1));

        public virtual int ElementCount => 1;

        public bool IsArray => (flags & Flags.IsArray) != 0;

        public bool Disposed { get; private set; }

        /// <summary>
        /// Set by a derived class that allocated extra native buffers it must free on Dispose.
        /// </summary>
        protected bool OwnsBuffer { get; set; }

        /// <summary>
        /// Set for a value whose extra buffer the native stack allocated; it is freed with
        /// BACnetFreeStackAllocatedMemory.
        /// </summary>
        public bool BufferAllocatedWithinStack { get; set; }

        [DllImport(BACnetAccessAPI.AssemblyName, CallingConvention = BACnetAccessAPI.AssemblyCallingConvention)]
        protected static extern void BACnetFreeStackAllocatedMemory(IntPtr memoryPtr);

        protected virtual void OnChangedDataPtr()
        {
        }

        /// <summary>
        /// Copies this structure's DataSize bytes into the target's memory.
        /// </summary>
        public void CloneTo(BACnetData target)
        {
            int size = Math.Min(DataSize, target.DataSize);
            byte[] bytes = new byte[size];
            Marshal.Copy(DataPtr, bytes, 0, size);
            Marshal.Copy(bytes, 0, target.DataPtr, size);
        }

        /// <summary>
        /// Size of the native tagged value holding one item of the given type.
        /// </summary>
        public static int GetTaggedValueSize(BACnetDataType dataType)
        {
            return BACnetGetTaggedValueSize(dataType);
        }

        [DllImport(BACnetAccessAPI.AssemblyName, CallingConvention = BACnetAccessAPI.AssemblyCallingConvention)]
        private static extern int BACnetGetTaggedValueSize(BACnetDataType dataType);

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!Disposed)
            {
                if (ownsData && dataPtr != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(dataPtr);
                }
                ownsData = false;
                dataPtr = IntPtr.Zero;
                Disposed = true;
            }
        }
    }
}
