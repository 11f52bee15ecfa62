using System;
using BACnet.Types;

namespace BACnet.Access.ServiceInfo
{
    /// <summary>
    /// Represents information sent with the DeviceCommunicationControl service
    /// </summary>
    public sealed class BACnetDCCInfo : BACnetData
    {
        /// <summary>
        /// The size of the underlying BACnetDCCInfo struct
        /// </summary>
        public const int StructSize = 1024;
        /// <summary>
        /// Cached password wrapper. Password re-points it on each read, and Dispose releases it.
        /// </summary>
        private BACnetString password;

        /// <summary>
        /// Initializes the memory state of the DCC info
        /// </summary>
        [System.Runtime.InteropServices.DllImport("bacaccess.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, EntryPoint = "BACnetInitDCCInfo")]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        static extern byte BACnetInitDCCInfo(IntPtr dccInfoPtr, BACnetDCCValue dccValue);

        /// <summary>
        /// Sets the value inside a DCC info
        /// </summary>
        [System.Runtime.InteropServices.DllImport("bacaccess.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, EntryPoint = "BACnetSetDCCInfoValue")]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        static extern byte BACnetSetDCCInfoValue(IntPtr dccInfoPtr, BACnetDCCValue dccValue);

        /// <summary>
        /// Gets the value used by a DCC info
        /// </summary>
        [System.Runtime.InteropServices.DllImport("bacaccess.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, EntryPoint = "BACnetGetDCCInfoValue")]
        static extern BACnetDCCValue BACnetGetDCCInfoValue(IntPtr dccInfoPtr);

        /// <summary>
        /// Sets the duration in a DCC info
        /// </summary>
        [System.Runtime.InteropServices.DllImport("bacaccess.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, EntryPoint = "BACnetSetDCCInfoDuration")]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        static extern byte BACnetSetDCCInfoDuration(IntPtr dccInfoPtr, uint nTimeDuration);

        /// <summary>
        /// Gets the duration in a DCC info
        /// </summary>
        [System.Runtime.InteropServices.DllImport("bacaccess.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, EntryPoint = "BACnetGetDCCInfoDuration")]
        static extern uint BACnetGetDCCInfoDuration(IntPtr dccInfoPtr);

        /// <summary>
        /// Gets a pointer to the password in a DCC info
        /// </summary>
        [System.Runtime.InteropServices.DllImport("bacaccess.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, EntryPoint = "BACnetGetDCCInfoPasswordPtr")]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SysInt)]
        static extern IntPtr BACnetGetDCCInfoPasswordPtr(IntPtr dccInfoPtr);

        /// <summary>
        /// Clones the password in a DCC info
        /// </summary>
        [System.Runtime.InteropServices.DllImport("bacaccess.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, EntryPoint = "BACnetCloneDCCInfoPassword")]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        static extern byte BACnetCloneDCCInfoPassword(IntPtr dccInfoPtr, IntPtr passwordPtr);

        /// <summary>
        /// Clones another DCC info 
        /// </summary>
        [System.Runtime.InteropServices.DllImport("bacaccess.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, EntryPoint = "BACnetCloneDCCInfo")]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        static extern byte BACnetCloneDCCInfo(IntPtr destInfoPtr, IntPtr srcInfoPtr);

        /// <summary>
        /// Creates a new instance of the <see cref="BACnetDCCInfo"/> class
        /// </summary>
        public BACnetDCCInfo()
            : base(StructSize, Flags.Nothing)
        {
        }

        /// <summary>
        /// Creates a new instance of the <see cref="BACnetDCCInfo"/> class
        /// </summary>
        /// <param name="dccValue">DCC value to initialize with</param>
        public BACnetDCCInfo(BACnetDCCValue dccValue)
            : base(StructSize, Flags.Nothing)
        {
            // Runs after the base constructor has allocated the StructSize buffer.
            Init(dccValue);
        }

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing,
        /// or resetting unmanaged resources.
        /// </summary>
        /// <param name="disposing">Indicates whether or not the class is disposing</param>
        protected override void Dispose(bool disposing)
        {
            // The Disposed guard makes a second Dispose call do nothing here.
            if (!Disposed)
            {
                // The password wrapper is a managed object, so it is disposed only on an explicit
                // Dispose, not from a finalizer.
                if (disposing && password != null)
                {
                    password.Dispose();
                }
                // The base class is disposed last, after the password wrapper that points into
                // this buffer.
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Initializes the memory state of the DCC info
        /// </summary>
        /// <param name="dccValue">DCC value to initialize with</param>
        public void Init (BACnetDCCValue dccValue)
        {
            // The native call returns 0 on failure, which is raised as an exception.
            if (BACnetInitDCCInfo(DataPtr, dccValue) == 0)
            {
                throw new BACnetAccessException();
            }
        }

        /// <summary>
        /// Clones another DCC info 
        /// </summary>
        /// <param name="dccInfo">DCC info instance to clone from</param>
        public void CloneFrom(BACnetDCCInfo dccInfo)
        {
            // Destination is this instance and source is the argument.
            if (BACnetCloneDCCInfo(DataPtr, dccInfo.DataPtr) == 0)
            {
                throw new BACnetAccessException();
            }
        }

        /// <summary>
        /// Gets the size of the underlying BACnetDCCInfo struct
        /// </summary>
        public override int DataSize
        {
            get
            {
                // Must match the native struct size, because the base class allocates this many
                // bytes.
                return StructSize;
            }
        }

        /// <summary>
        /// Gets or sets the DCC value in a DCC info instance
        /// </summary>
        public BACnetDCCValue DCCValue
        {
            get {
                // Read directly from native memory on every access.
                return BACnetGetDCCInfoValue(DataPtr);
            }
            set {
                // The native setter returns 0 on failure, which is raised as an exception.
                if (BACnetSetDCCInfoValue(DataPtr, value) == 0)
                {
                    throw new BACnetAccessException();
                }
            }
        }

        /// <summary>
        /// Gets or sets the time duration in a DCC info
        /// </summary>
        public uint TimeDuration
        {
            get {
                // Read directly from native memory on every access.
                return BACnetGetDCCInfoDuration(DataPtr);
            }
            set {
                // The native setter returns 0 on failure, which is raised as an exception.
                if (BACnetSetDCCInfoDuration(DataPtr, value) == 0)
                {
                    throw new BACnetAccessException();
                }
            }
        }

        /// <summary>
        /// Gets a pointer to the underlying password
        /// </summary>
        IntPtr PasswordPtr
        {
            get
            {
                // The pointer points into this DCC info's native buffer. It is only meaningful
                // while this instance is alive.
                return BACnetGetDCCInfoPasswordPtr(DataPtr);
            }
        }

        /// <summary>
        /// Gets the underlying password
        /// </summary>
        public BACnetString Password
        {
            get
            {
                // The wrapper is built lazily, on first access only.
                if (password == null)
                {
                    password = new BACnetString(PasswordPtr);
                }
                else
                {
                    // The pointer is refreshed on each read, so the wrapper follows the current
                    // native password field.
                    password.DataPtr = PasswordPtr;
                }
                // The same wrapper object is returned on every call. This instance disposes it, so
                // callers should not dispose it themselves.
                return password;
            }
        }
    }
}
