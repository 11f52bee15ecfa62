namespace BACnet.Access
{
    using BACnet.Types;
    using Lannonex.Data;
    using System;

    /// <summary>
    /// Wraps a native host-n-port structure of StructSize bytes. The structure holds a port only, a
    /// MAC address with a port, or a host name with a port, and the HostNPortType field decides
    /// which accessors are valid.
    /// </summary>
    public sealed class BACnetHostNPort : BACnetData
    {
        /// <summary>
        /// The size of the byte array used for the data.
        /// </summary>
        public const int StructSize = 27;

        /**
         * Private backers
         */
        private BACnetString name;

        /// <summary>
        /// Initializes a new BACnetHostNPort class.
        /// </summary>
        public BACnetHostNPort() : base(BACnetHostNPort.StructSize) { }

        /// <summary>
        /// Initializes a new BACnetHostNPort class using data pointed at by
        /// the pointer.
        /// </summary>
        /// <param name="hostNPortPtr">
        /// An pointer to host-n-port data.
        /// </param>
        public BACnetHostNPort(IntPtr hostNPortPtr) : base(hostNPortPtr) { }

        /// <summary>
        /// Initializes a new BACnetHostNPort class using data pointed at by
        /// the pointer and initializes the data with values from the given
        /// LannonexHostNPort class.
        /// </summary>
        /// <param name="hostNPortPtr">
        /// An pointer to host-n-port data.
        /// </param>
        public BACnetHostNPort(IntPtr hostNPortPtr,
            LannonexHostNPort lannonexHostNPort) : base(hostNPortPtr)
        {
            Init(lannonexHostNPort);
        }

        /// <summary>
        /// Initializes a new BACnetHostNPort class an initializes it with
        /// values from the given LannonexHostNPort class.
        /// </summary>
        /// <param name="lannonexHostNPort">
        /// A source LannonexHostNPort
        /// </param>
        public BACnetHostNPort(LannonexHostNPort lannonexHostNPort) :
            base(BACnetHostNPort.StructSize)
        {
            Init(lannonexHostNPort);
        }

        /// <summary>
        /// Initializes a new BACnetHostNPort class an initializes it to
        /// HostNPortType.HostMacPort.
        /// </summary>
        /// <param name="mac">
        /// A mac address
        /// </param>
        /// <param name="port">
        /// A port.
        /// </param>
        public BACnetHostNPort(byte[] mac, ushort port) :
            base(BACnetHostNPort.StructSize)
        {
            InitAddress(mac, port);
        }

        /// <summary>
        /// Initializes a new BACnetHostNPort class an initializes it to
        /// HostNPortType.HostNamePort.
        /// </summary>
        /// <param name="name">
        /// A name.
        /// </param>
        /// <param name="port">
        /// A port.
        /// </param>
        public BACnetHostNPort(BACnetString name, ushort port) :
            base(BACnetHostNPort.StructSize)
        {
            InitName(name, port);
        }

        /// <summary>
        /// Initializes a new BACnetHostNPort class an initializes it to
        /// HostNPortType.Port.
        /// </summary>
        /// <param name="port">
        /// A port.
        /// </param>
        public BACnetHostNPort(ushort port) : base(BACnetHostNPort.StructSize)
        {
            Init(port);
        }

        /**
         * Native method imports
         */

        [System.Runtime.InteropServices.DllImport("bacaccess.dll")]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        private static extern byte BACnetInitHostNPortName(IntPtr hostNPortPtr, IntPtr namePtr);

        [System.Runtime.InteropServices.DllImport("bacaccess.dll")]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
        private static extern int BACnetGetHostNPortType(IntPtr hostNPortPtr);

        [System.Runtime.InteropServices.DllImport("bacaccess.dll")]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        private static extern byte BACnetSetHostNPortType(IntPtr hostNPortPtr,
            int hostNPortType);

        [System.Runtime.InteropServices.DllImport("bacaccess.dll")]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        private static extern byte BACnetGetHostNPortAddressLen(IntPtr hostNPortPtr);

        [System.Runtime.InteropServices.DllImport("bacaccess.dll")]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        private static extern byte BACnetSetHostNPortAddressMAC(IntPtr hostNPortPtr,
            IntPtr macPtr, UInt32 macLength);

        [System.Runtime.InteropServices.DllImport("bacaccess.dll")]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SysInt)]
        private static extern IntPtr BACnetGetHostNPortAddressMACPtr(IntPtr hostNPortPtr);

        [System.Runtime.InteropServices.DllImport("bacaccess.dll")]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SysInt)]
        private static extern IntPtr BACnetGetHostNPortName(IntPtr hostNPortPtr);

        [System.Runtime.InteropServices.DllImport("bacaccess.dll")]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U2)]
        private static extern ushort BACnetGetHostNPortPort(IntPtr hostNPortPtr);

        [System.Runtime.InteropServices.DllImport("bacaccess.dll")]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        private static extern byte BACnetSetHostNPortPort(IntPtr hostNPortPtr,
            ushort port);

        [System.Runtime.InteropServices.DllImport("bacaccess.dll")]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        private static extern byte BACnetCloneHostNPort(IntPtr hostNPortPtr,
            IntPtr srcHostNPortPtr);

        /// <summary>
        /// Inits for HostNPortType.Port.
        /// </summary>
        /// <param name="port">
        /// A port.
        /// </param>
        public void Init(ushort port)
        {
            // The type is written before the port, matching the order used by the other Init
            // overloads.
            HostNPortType = BACnetHostNPortType.Port;
            Port = port;
        }

        /// <summary>
        /// Inits for HostNPortType.HostMacPort.
        /// </summary>
        /// <param name="mac">
        /// A mac address
        /// </param>
        /// <param name="port">
        /// A port.
        /// </param>
        public void InitAddress(byte[] mac, ushort port)
        {
            // The type is written first so the address and port are stored under the HostMacPort
            // layout.
            HostNPortType = BACnetHostNPortType.HostMacPort;
            AddressMAC = mac;
            Port = port;
        }

        /// <summary>
        /// Inits for HostNPortType.HostNamePort.
        /// </summary>
        /// <param name="name">
        /// A name.
        /// </param>
        /// <param name="port">
        /// A port.
        /// </param>
        public void InitName(BACnetString name, ushort port)
        {
            // The type is set to Name before the name is written, so the native name call acts on
            // a structure already marked as holding a name. Port is set last, after the name has
            // been stored.
            HostNPortType = BACnetHostNPortType.Name;
            // A zero return from the native library means failure and becomes
            // BACnetAccessException. The port is then left unset.
            if (0 == BACnetHostNPort.BACnetInitHostNPortName(
                this.DataPtr, name.DataPtr))
                throw new BACnetAccessException();
            Port = port;
        }

        public void Init(LannonexHostNPort lannonexHostNPort)
        {
            // The source type decides which fields are copied. A type outside the three handled
            // cases throws ArgumentOutOfRangeException, and no field is changed in that case.
            switch (lannonexHostNPort.Type)
            {
                case BACnetHostNPortType.Port:
                    Init(lannonexHostNPort.Port);
                    break;
                case BACnetHostNPortType.HostMacPort:
                    InitAddress(lannonexHostNPort.AddressMac.OctetString,
                        lannonexHostNPort.Port);
                    break;
                case BACnetHostNPortType.Name:
                    // The name is wrapped as a CharacterString BACnetString before it is handed to
                    // the native structure.
                    InitName(new BACnetString(lannonexHostNPort.Name,
                        BACnetStringType.CharacterString), lannonexHostNPort.Port);
                    break;
                default:
                    throw new ArgumentOutOfRangeException("BACnetHostNPortType");
            }
        }

        /// <summary>
        /// Convert HostNPort BACnet data to its application layer
        /// representation.
        /// </summary>
        /// <param name="destinationPtr">
        /// A pointer to data receiving converted application layer data.
        /// </param>
        public static LannonexHostNPort ToLannonexHostNPort(IntPtr destinationPtr)
        {
            // The wrapper over the caller's pointer is disposed as soon as the conversion returns.
            // The returned LannonexHostNPort holds copies of the values, not the native pointer.
            using (BACnetHostNPort hostNPort = new BACnetHostNPort(destinationPtr))
                return hostNPort.ToLannonexHostNPort();
        }

        /// <summary>
        /// Convert HostNPort BACnet data to its application layer
        /// representation.
        /// </summary>
        public LannonexHostNPort ToLannonexHostNPort()
        {
            LannonexHostNPort lannonexHostNPort;

            // The conversion follows the stored type, so only the fields that belong to that type
            // are read. Reading them under the wrong type would throw InvalidCastException.
            switch (HostNPortType)
            {
                case BACnetHostNPortType.Port:
                    lannonexHostNPort = new LannonexHostNPort(Port);
                    break;
                case BACnetHostNPortType.HostMacPort:
                    lannonexHostNPort = new LannonexHostNPort(AddressMAC, Port);
                    break;
                case BACnetHostNPortType.Name:
                    lannonexHostNPort = new LannonexHostNPort(Name.ToLannonexCharString().Value,
                        Port);
                    break;
                default:
                    throw new ArgumentOutOfRangeException("BACnetHostNPortType");
            }

            return lannonexHostNPort;
        }

        /// <summary>
        /// Copy the given source.
        /// </summary>
        /// <param name="srcHostNPort">
        /// A source HostNPort.
        /// </param>
        public void CloneFrom(BACnetHostNPort srcHostNPort)
        {
            // The copy is done by the native library into this object's own structure. The source
            // keeps its own memory after the call.
            if (0 == BACnetHostNPort.BACnetCloneHostNPort(
                this.DataPtr, srcHostNPort.DataPtr))
                throw new BACnetAccessException();
        }

        /// <summary>
        /// Gets the data type as BACnetHostNPort
        /// </summary>
        public override BACnetDataType DataType
        {
            get { return BACnetDataType.BACNET_HOST_N_PORT_TYPE; }
        }

        /// <summary>
        /// Gets the size of the struct
        /// </summary>
        public override int DataSize
        {
            get { return BACnetHostNPort.StructSize; }
        }

        /// <summary>
        /// Gets or sets the corresponding field in the data.
        /// </summary>
        /// <exception cref="BACnetAccessException">
        /// Thrown when a operation fails due to a data access violoation.
        /// </exception>
        public BACnetHostNPortType HostNPortType
        {
            get
            {
                // The native int is cast straight to the enum, so an unknown native value comes
                // through as an undefined enum member. ToLannonexHostNPort later rejects such a value
                // with ArgumentOutOfRangeException.
                return (BACnetHostNPortType)BACnetGetHostNPortType(this.DataPtr);
            }

            set
            {
                // Every native setter returns nonzero on success. A zero return is turned into
                // BACnetAccessException here and throughout both classes.
                if (0 == BACnetSetHostNPortType(this.DataPtr, (int)value))
                    throw new BACnetAccessException();
            }
        }

        /// <summary>
        /// The native length is a byte, so the value is always in the range 0 to 255.
        /// </summary>
        public int AddressLen
        {
            get
            {
                return BACnetGetHostNPortAddressLen(this.DataPtr);
            }
        }

        public IntPtr AddressMACPtr
        {
            get
            {
                return GetAddressMACPtr();
            }
        }

        public void SetAddressMAC(IntPtr macPtr, UInt32 macLength)
        {
            if (0 == BACnetSetHostNPortAddressMAC(this.DataPtr, macPtr, macLength))
                throw new BACnetAccessException();
        }

        public IntPtr GetAddressMACPtr()
        {
            // This guard makes AddressMACPtr and AddressMAC fail the same way when the stored type
            // is not HostMacPort.
            if (HostNPortType != BACnetHostNPortType.HostMacPort)
                throw new InvalidCastException();

            return BACnetGetHostNPortAddressMACPtr(this.DataPtr);
        }

        public byte[] AddressMAC
        {
            get
            {
                // Reading the address is only allowed when the type is HostMacPort. Any other type
                // raises InvalidCastException before native memory is touched.
                if (HostNPortType != BACnetHostNPortType.HostMacPort)
                    throw new InvalidCastException();

                // The length comes from the native structure rather than a fixed size, so the
                // returned array is exactly as long as the stored address. For example, a six-byte
                // address yields a six-byte array.
                byte len = BACnetGetHostNPortAddressLen(this.DataPtr);
                byte[] byteArr = new byte[len];
                IntPtr arr = GetAddressMACPtr();
                // Bytes are copied one at a time into a fresh managed array, so the caller's array
                // does not alias native memory. Changing the result never changes the stored
                // address.
                for (int i = 0; i < len; i++)
                    byteArr[i] = System.Runtime.InteropServices.Marshal.ReadByte(arr, i);
                return byteArr;
            }

            set
            {
                // The managed array is staged in unmanaged memory so its length and contents can
                // be handed to the native setter as a pointer and a count. An empty array passes a
                // length of zero.
                IntPtr ptr = System.Runtime.InteropServices.Marshal.AllocHGlobal(
                    value.Length);
                System.Runtime.InteropServices.Marshal.Copy(value, 0, ptr, value.Length);
                SetAddressMAC(ptr, (UInt32)value.Length);
                // The native call has to be finished with the buffer by the time it returns,
                // because the buffer is freed right after. Only a native copy of the bytes can
                // outlive this setter.
                System.Runtime.InteropServices.Marshal.FreeHGlobal(ptr);
            }
        }

        public IntPtr NamePtr
        {
            get
            {
                // The name pointer is only handed out when the type is Name. Reading Name on a
                // Port or HostMacPort value throws InvalidCastException.
                if (HostNPortType != BACnetHostNPortType.Name)
                    throw new InvalidCastException();

                return BACnetGetHostNPortName(this.DataPtr);
            }
        }

        public BACnetString Name
        {
            get
            {
                // One BACnetString is reused across reads and re-pointed at the current native
                // name each time. A reference returned earlier therefore follows whatever name
                // pointer was fetched most recently.
                if (name == null)
                    name = new BACnetString(NamePtr);
                else
                    name.DataPtr = NamePtr;

                return name;
            }
        }

        public ushort Port
        {
            get
            {
                return BACnetGetHostNPortPort(this.DataPtr);
            }

            set
            {
                if (0 == BACnetSetHostNPortPort(this.DataPtr, value))
                    throw new BACnetAccessException();
            }
        }
    }

    /// <summary>
    /// A native wrapper on the lighting command type in the BACnet.
    /// It is primarily a wrapper class around the intrinsic structures
    /// in the bacaccess.dll.
    /// </summary>
    public sealed class BACnetLightingCommand : BACnetData
    {
        /// <summary>
        /// The size in bytes of the unmanged heap memory for this type.
        /// </summary>
        public const int StructSize = 28;

        /**
         * Native method imports
         */

        /// <summary>
        /// Native import for initializing a lighting command structure.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("bacaccess.dll")]
        [return: System.Runtime.InteropServices.MarshalAs(
            System.Runtime.InteropServices.UnmanagedType.U1)]
        private static extern byte BACnetInitLightingCommand(IntPtr lightingCommandPtr);

        /// <summary>
        /// Native import for getting the lighting operation.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("bacaccess.dll")]
        [return: System.Runtime.InteropServices.MarshalAs(
            System.Runtime.InteropServices.UnmanagedType.I4)]
        private static extern int BACnetGetLightingCommandOperation(
            IntPtr lightingCommandPtr);

        /// <summary>
        /// Native import for setting the lighting operation.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("bacaccess.dll")]
        [return: System.Runtime.InteropServices.MarshalAs(
            System.Runtime.InteropServices.UnmanagedType.U1)]
        private static extern byte BACnetSetLightingCommandOperation(
            IntPtr lightingCommandPtr, int operation);

        /// <summary>
        /// Native import for indicating if the target level is present in the
        /// command.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("bacaccess.dll")]
        [return: System.Runtime.InteropServices.MarshalAs(
            System.Runtime.InteropServices.UnmanagedType.U1)]
        private static extern byte BACnetIsLightingCommandTargetLevelPresent(
            IntPtr lightingCommandPtr);

        /// <summary>
        /// Native import for getting the target level.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("bacaccess.dll")]
        [return: System.Runtime.InteropServices.MarshalAs(
            System.Runtime.InteropServices.UnmanagedType.R8)]
        private static extern double BACnetGetLightingCommandTargetLevel(
            IntPtr lightingCommandPtr);

        /// <summary>
        /// Native import for setting the target level.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("bacaccess.dll")]
        [return: System.Runtime.InteropServices.MarshalAs(
            System.Runtime.InteropServices.UnmanagedType.U1)]
        private static extern byte BACnetSetLightingCommandTargetLevel(
            IntPtr lightingCommandPtr, Single targetLevel);

        /// <summary>
        /// Native import for removing the target level.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("bacaccess.dll")]
        [return: System.Runtime.InteropServices.MarshalAs(
            System.Runtime.InteropServices.UnmanagedType.U1)]
        private static extern byte BACnetRemoveLightingCommandTargetLevel(
            IntPtr lightingCommandPtr);

        /// <summary>
        /// Native import for indicating if the ramp rate is present in the
        /// command.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("bacaccess.dll")]
        [return: System.Runtime.InteropServices.MarshalAs(
            System.Runtime.InteropServices.UnmanagedType.U1)]
        private static extern byte BACnetIsLightingCommandRampRatePresent(
            IntPtr lightingCommandPtr);

        /// <summary>
        /// Native import for getting the ramp rate.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("bacaccess.dll")]
        [return: System.Runtime.InteropServices.MarshalAs(
            System.Runtime.InteropServices.UnmanagedType.R8)]
        private static extern double BACnetGetLightingCommandRampRate(
            IntPtr lightingCommandPtr);

        /// <summary>
        /// Native import for setting the ramp rate.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("bacaccess.dll")]
        [return: System.Runtime.InteropServices.MarshalAs(
            System.Runtime.InteropServices.UnmanagedType.U1)]
        private static extern byte BACnetSetLightingCommandRampRate(
            IntPtr lightingCommandPtr, Single rampRate);

        /// <summary>
        /// Native import for removing the ramp rate.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("bacaccess.dll")]
        [return: System.Runtime.InteropServices.MarshalAs(
            System.Runtime.InteropServices.UnmanagedType.U1)]
        private static extern byte BACnetRemoveLightingCommandRampRate(
            IntPtr lightingCommandPtr);

        /// <summary>
        /// Native import for indicating if the step increment is present in the
        /// command.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("bacaccess.dll")]
        [return: System.Runtime.InteropServices.MarshalAs(
            System.Runtime.InteropServices.UnmanagedType.U1)]
        private static extern byte BACnetIsLightingCommandStepIncrementPresent(
            IntPtr lightingCommandPtr);

        /// <summary>
        /// Native import for getting the step increment.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("bacaccess.dll")]
        [return: System.Runtime.InteropServices.MarshalAs(
            System.Runtime.InteropServices.UnmanagedType.R8)]
        private static extern double BACnetGetLightingCommandStepIncrement(
            IntPtr lightingCommandPtr);

        /// <summary>
        /// Native import for setting the step increment.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("bacaccess.dll")]
        [return: System.Runtime.InteropServices.MarshalAs(
            System.Runtime.InteropServices.UnmanagedType.U1)]
        private static extern byte BACnetSetLightingCommandStepIncrement(
            IntPtr lightingCommandPtr, Single stepIncrement);

        /// <summary>
        /// Native import for removing the step increment.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("bacaccess.dll")]
        [return: System.Runtime.InteropServices.MarshalAs(
            System.Runtime.InteropServices.UnmanagedType.U1)]
        private static extern byte BACnetRemoveLightingCommandStepIncrement(
            IntPtr lightingCommandPtr);

        /// <summary>
        /// Native import for indicating if the fade time is present in the
        /// command.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("bacaccess.dll")]
        [return: System.Runtime.InteropServices.MarshalAs(
            System.Runtime.InteropServices.UnmanagedType.U1)]
        private static extern byte BACnetIsLightingCommandFadeTimePresent(
            IntPtr lightingCommandPtr);

        /// <summary>
        /// Native import for getting the fade time.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("bacaccess.dll")]
        [return: System.Runtime.InteropServices.MarshalAs(
            System.Runtime.InteropServices.UnmanagedType.U4)]
        private static extern UInt32 BACnetGetLightingCommandFadeTime(
            IntPtr lightingCommandPtr);

        /// <summary>
        /// Native import for setting the fade time.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("bacaccess.dll")]
        [return: System.Runtime.InteropServices.MarshalAs(
            System.Runtime.InteropServices.UnmanagedType.U1)]
        private static extern byte BACnetSetLightingCommandFadeTime(
            IntPtr lightingCommandPtr, UInt32 fadeTime);

        /// <summary>
        /// Native import for removing the fade time.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("bacaccess.dll")]
        [return: System.Runtime.InteropServices.MarshalAs(
            System.Runtime.InteropServices.UnmanagedType.U1)]
        private static extern byte BACnetRemoveLightingCommandFadeTime(
            IntPtr lightingCommandPtr);

        /// <summary>
        /// Native import for indicating if the priority is present in the
        /// command.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("bacaccess.dll")]
        [return: System.Runtime.InteropServices.MarshalAs(
            System.Runtime.InteropServices.UnmanagedType.U1)]
        private static extern byte BACnetIsLightingCommandPriorityPresent(
            IntPtr lightingCommandPtr);

        /// <summary>
        /// Native import for getting the priority.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("bacaccess.dll")]
        [return: System.Runtime.InteropServices.MarshalAs(
            System.Runtime.InteropServices.UnmanagedType.U4)]
        private static extern UInt32 BACnetGetLightingCommandPriority(
            IntPtr lightingCommandPtr);

        /// <summary>
        /// Native import for setting the priority.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("bacaccess.dll")]
        [return: System.Runtime.InteropServices.MarshalAs(
            System.Runtime.InteropServices.UnmanagedType.U1)]
        private static extern byte BACnetSetLightingCommandPriority(
            IntPtr lightingCommandPtr, UInt32 priority);

        /// <summary>
        /// Native import for removing the priority.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("bacaccess.dll")]
        [return: System.Runtime.InteropServices.MarshalAs(
            System.Runtime.InteropServices.UnmanagedType.U1)]
        private static extern byte BACnetRemoveLightingCommandPriority(
            IntPtr lightingCommandPtr);

        /// <summary>
        /// Native import for cloning from another lighting command
        /// structure.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("bacaccess.dll")]
        [return: System.Runtime.InteropServices.MarshalAs(
            System.Runtime.InteropServices.UnmanagedType.U1)]
        private static extern byte BACnetCloneLightingCommand(
            IntPtr destLightingCommandPtr, IntPtr srcLightingCommandPtr);

        /// <summary>
        /// Initializes a new BACnetLightingCommand class.
        /// </summary>
        public BACnetLightingCommand() : base(BACnetLightingCommand.StructSize) { }

        /// <summary>
        /// Initializes a new BACnetLightingCommand class using data pointed at by
        /// the pointer.
        /// </summary>
        /// <param name="lightingCommandPtr">
        /// An pointer to lighting command data.
        /// </param>
        public BACnetLightingCommand(IntPtr lightingCommandPtr) :
            base(lightingCommandPtr) { }

        /// <summary>
        /// Initializes a new BACnetLightingCommand class using data pointed at by
        /// the pointer and initializes the data with values from the given
        /// LannonexLightingCommand class.
        /// </summary>
        /// <param name="lightingCommandPtr">
        /// An pointer to lighting command data.
        /// </param>
        public BACnetLightingCommand(IntPtr lightingCommandPtr,
            LannonexLightingCommand lightingCommand) : base(lightingCommandPtr)
        {
            Init(lightingCommand);
        }

        /// <summary>
        /// Initializes a new BACnetLightingCommand class an initializes it with
        /// the given values.
        /// </summary>
        /// <param name="operation">
        /// The lightning operation to init with.
        /// </param>
        /// <param name="targetLevel">
        /// The target level to init with.
        /// </param>
        /// <param name="rampRate">
        /// The ramp rate to init with.
        /// </param>
        /// <param name="stepIncrement">
        /// The step increment to init with.
        /// </param>
        /// <param name="fadeTime">
        /// The fade time to init with.
        /// </param>
        /// <param name="priority">
        /// The priority to init with.
        /// </param>
        public BACnetLightingCommand(BACnetLightingOperation operation,
            double? targetLevel, double? rampRate, double? stepIncrement,
            UInt32? fadeTime, UInt32? priority)
                : base(BACnetLightingCommand.StructSize)
        {
            Init(operation, targetLevel, rampRate, stepIncrement, fadeTime, priority);
        }

        /// <summary>
        /// Initializes a new BACnetLightingCommand class an initializes it with
        /// values from the given LannonexLightingCommand class.
        /// </summary>
        /// <param name="lightingCommand">
        /// A source LannonexLightingCommand
        /// </param>
        public BACnetLightingCommand(LannonexLightingCommand lightingCommand) :
            base(BACnetLightingCommand.StructSize)
        {
            Init(lightingCommand);
        }

        /// <summary>
        /// Inits this with values from the given operation, targetLevel,
        /// rampRate, stepIncrement, fadeTime, and priority.
        /// </summary>
        public void Init(BACnetLightingOperation operation, double? targetLevel,
            double? rampRate, double? stepIncrement, UInt32? fadeTime,
            UInt32? priority)
        {
            // The structure is reset through the native library before any field is set. Each
            // optional field below is then either written or explicitly removed, so no field keeps
            // a value from before the call.
            if (0 == BACnetInitLightingCommand(this.DataPtr))
                throw new BACnetAccessException();

            Operation = operation;
            // Optional fields are passed as nullable values. A null argument removes the field
            // from the native structure instead of writing zero.
            TargetLevel = targetLevel;
            RampRate = rampRate;
            StepIncrement = stepIncrement;
            FadeTime = fadeTime;
            Priority = priority;
        }

        public void Init(LannonexLightingCommand lightingCommand)
        {
            // Each optional member of the application object is passed through as given, including
            // nulls, which remove the matching field.
            Init(lightingCommand.Operation, lightingCommand.TargetLevel,
                lightingCommand.RampRate, lightingCommand.StepIncrement,
                lightingCommand.FadeTime, lightingCommand.Priority);
        }

        /// <summary>
        /// Convert LightingCommand BACnet data to its application layer
        /// representation.
        /// </summary>
        /// <param name="destinationPtr">
        /// A pointer to data receiving converted application layer data.
        /// </param>
        public static LannonexLightingCommand ToLannonexLightingCommand(IntPtr destinationPtr)
        {
            // The temporary wrapper over the caller's pointer is disposed once the conversion
            // returns, and the result holds only copied values.
            using (BACnetLightingCommand lightingCommand =
                new BACnetLightingCommand(destinationPtr))
                    return lightingCommand.ToLannonexLightingCommand();
        }

        /// <summary>
        /// Convert lighing command BACnet data to its application layer
        /// representation.
        /// </summary>
        public LannonexLightingCommand ToLannonexLightingCommand()
        {
            // Each optional field is read through its presence check, so a missing field reaches
            // the application object as null.
            return new LannonexLightingCommand(Operation, TargetLevel, RampRate,
                StepIncrement, FadeTime, Priority);
        }

        /// <summary>
        /// Copy the lighting command values into this from the given source
        /// structure.
        /// </summary>
        /// <param name="srcLightingCommand">
        /// A source lighing command.
        /// </param>
        public void CloneFrom(BACnetLightingCommand srcLightingCommand)
        {
            // A failed native copy throws, and this object's contents may then be partly updated.
            if (0 == BACnetCloneLightingCommand(
                this.DataPtr, srcLightingCommand.DataPtr))
                throw new BACnetAccessException();
        }

        /// <summary>
        /// Gets the data type as BACnetLightingCommand
        /// </summary>
        public override BACnetDataType DataType
        {
            get { return BACnetDataType.BACNET_LIGHTING_COMMAND_TYPE; }
        }

        /// <summary>
        /// Gets the size of the struct
        /// </summary>
        public override int DataSize
        {
            get { return BACnetLightingCommand.StructSize; }
        }

        /// <summary>
        /// Gets or sets the corresponding operation field in the data
        /// </summary>
        public BACnetLightingOperation Operation
        {
            get
            {
                // An unknown native operation value is cast to the enum without validation.
                return (BACnetLightingOperation)
                    BACnetGetLightingCommandOperation(this.DataPtr);
            }

            set
            {
                // The operation is always set. Unlike the other fields, it has no presence flag
                // and cannot be removed.
                if (0 == BACnetSetLightingCommandOperation(this.DataPtr,
                    (int)value))
                    throw new BACnetAccessException();
            }
        }

        /// <summary>
        /// Gets whether the target level field is present in the data
        /// </summary>
        public bool IsTargetLevelPresent
        {
            get
            {
                return 0 !=
                    BACnetIsLightingCommandTargetLevelPresent(this.DataPtr);
            }
        }

        /// <summary>
        /// Gets or sets the corresponding target level field in the data
        /// </summary>
        private double? TargetLevel
        {
            get
            {
                // The presence flag is checked first, so an absent field reads as null rather than
                // whatever value the native getter returns.
                if (IsTargetLevelPresent)
                {
                    return BACnetGetLightingCommandTargetLevel(this.DataPtr);
                }

                return null;
            }

            set
            {
                if (value.HasValue)
                {
                    // The level is narrowed from double to single precision before it is stored.
                    // For example, 0.1 reads back as about 0.100000001490116.
                    if (0 == BACnetSetLightingCommandTargetLevel(this.DataPtr,
                        (Single)value.Value))
                        throw new BACnetAccessException();
                }
                else
                {
                    // Removing the field clears its presence flag, so IsTargetLevelPresent reports
                    // false afterwards.
                    if (0 == BACnetRemoveLightingCommandTargetLevel(this.DataPtr))
                        throw new BACnetAccessException();
                }
            }
        }

        /// <summary>
        /// Gets whether the ramp rate field is present in the data
        /// </summary>
        public bool IsRampRatePresent
        {
            get
            {
                return 0 !=
                    BACnetIsLightingCommandRampRatePresent(this.DataPtr);
            }
        }

        /// <summary>
        /// Gets or sets the corresponding ramp rate field in the data
        /// </summary>
        private double? RampRate
        {
            get
            {
                // An absent ramp rate reads as null.
                if (IsRampRatePresent)
                {
                    return BACnetGetLightingCommandRampRate(this.DataPtr);
                }

                return null;
            }

            set
            {
                if (value.HasValue)
                {
                    // The ramp rate is narrowed to single precision in the same way, so a value
                    // read back may differ slightly from the value set.
                    if (0 == BACnetSetLightingCommandRampRate(this.DataPtr,
                        (Single)value.Value))
                        throw new BACnetAccessException();
                }
                else
                {
                    if (0 == BACnetRemoveLightingCommandRampRate(this.DataPtr))
                        throw new BACnetAccessException();
                }
            }
        }

        /// <summary>
        /// Gets whether the step increment field is present in the data
        /// </summary>
        public bool IsStepIncrementPresent
        {
            get
            {
                return 0 !=
                    BACnetIsLightingCommandStepIncrementPresent(this.DataPtr);
            }
        }

        /// <summary>
        /// Gets or sets the corresponding step increment field in the data
        /// </summary>
        private double? StepIncrement
        {
            get
            {
                // An absent step increment reads as null.
                if (IsStepIncrementPresent)
                {
                    return BACnetGetLightingCommandStepIncrement(this.DataPtr);
                }

                return null;
            }

            set
            {
                if (value.HasValue)
                {
                    // The step increment is narrowed to single precision in the same way, so a
                    // value read back may differ slightly from the value set.
                    if (0 == BACnetSetLightingCommandStepIncrement(this.DataPtr,
                        (Single)value.Value))
                        throw new BACnetAccessException();
                }
                else
                {
                    if (0 == BACnetRemoveLightingCommandStepIncrement(this.DataPtr))
                        throw new BACnetAccessException();
                }
            }
        }

        /// <summary>
        /// Gets whether the fade time field is present in the data
        /// </summary>
        public bool IsFadeTimePresent
        {
            get
            {
                return 0 !=
                    BACnetIsLightingCommandFadeTimePresent(this.DataPtr);
            }
        }

        /// <summary>
        /// Gets or sets the corresponding fade time field in the data
        /// </summary>
        private UInt32? FadeTime
        {
            get
            {
                // An absent fade time reads as null. Fade time is an unsigned integer and is
                // passed through without conversion.
                if (IsFadeTimePresent)
                {
                    return BACnetGetLightingCommandFadeTime(this.DataPtr);
                }

                return null;
            }

            set
            {
                if (value.HasValue)
                {
                    if (0 == BACnetSetLightingCommandFadeTime(this.DataPtr,
                        value.Value))
                        throw new BACnetAccessException();
                }
                else
                {
                    if (0 == BACnetRemoveLightingCommandFadeTime(this.DataPtr))
                        throw new BACnetAccessException();
                }
            }
        }

        /// <summary>
        /// Gets whether the priority field is present in the data
        /// </summary>
        public bool IsPriorityPresent
        {
            get
            {
                return 0 !=
                    BACnetIsLightingCommandPriorityPresent(this.DataPtr);
            }
        }

        /// <summary>
        /// Gets or sets the corresponding priority field in the data
        /// </summary>
        private UInt32? Priority
        {
            get
            {
                // An absent priority reads as null. The value is passed to the native library
                // unchecked, so any range limit depends on the native setter.
                if (IsPriorityPresent)
                {
                    return BACnetGetLightingCommandPriority(this.DataPtr);
                }

                return null;
            }

            set
            {
                if (value.HasValue)
                {
                    if (0 == BACnetSetLightingCommandPriority(this.DataPtr,
                        value.Value))
                        throw new BACnetAccessException();
                }
                else
                {
                    if (0 == BACnetRemoveLightingCommandPriority(this.DataPtr))
                        throw new BACnetAccessException();
                }
            }
        }
    }
}
