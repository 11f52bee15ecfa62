using System;
using System.Runtime.InteropServices;
using BACnet.Types;

namespace BACnet.Access
{
    #region BACnetServerInit

    /// <summary>
    /// The BACnetServerInit class holds data used to initilalize the BACnet server.
    /// </summary>
    public class BACnetServerInit : BACnetData
    {
        /// <summary>
        /// The managed allocation made by the base class is this many bytes. It must match the
        /// native layout, or the driver will read or write past the buffer.
        /// </summary>
        public const int StructSize = 88;
        //
        // DllImport's for application unmanaged access to BACnetSrvInit data.
        //
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool BACnetInitSrvInit(IntPtr initDataPtr, IntPtr localDevicePtr);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool BACnetSetSrvInitDevice(IntPtr initDataPtr, IntPtr localDevicePtr);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.SysInt)]
        private static extern IntPtr BACnetGetSrvInitDevice(IntPtr initDataPtr);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool BACnetSetSrvInitCovIntProcId(IntPtr initDataPtr, uint covIntProcId);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U4)]
        private static extern uint BACnetGetSrvInitCovIntProcId(IntPtr initDataPtr);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool BACnetSetSrvInitMaxIpcSize(IntPtr initDataPtr, uint maxIpcSize);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U4)]
        private static extern uint BACnetGetSrvInitMaxIpcSize(IntPtr initDataPtr);
        
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool BACnetSetSrvInitAppName(IntPtr initDataPtr, IntPtr appNamePtr);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.SysInt)]
        private static extern IntPtr BACnetGetSrvInitAppName(IntPtr initDataPtr);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool BACnetSetSrvInitProcToStart(IntPtr initDataPtr, IntPtr procToStartPtr);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.SysInt)]
        private static extern IntPtr BACnetGetSrvInitProcToStart(IntPtr initDataPtr);

        //
        // Private data.
        //
        private BACnetAPDUProperties apduProps;

        /// <summary>
        /// Initializes a new instance of the BACnetServerInit class.
        /// </summary>
        public BACnetServerInit() : base(StructSize, Flags.Nothing)
        {
        }

        /// <summary>
        /// Initiallizes the connnection between the application and the BACnet communications driver.
        /// </summary>
        /// <param name="localDevice"></param>
        public void Init(BACnetTemplateDevice localDevice)
        {
            // A null device is passed through as a zero pointer rather than rejected. Whether the
            // driver accepts that is decided natively.
            IntPtr ldPtr = (localDevice == null) ? IntPtr.Zero : localDevice.DataPtr;
            // A false return from the driver is turned into BACnetAccessException, so callers
            // never see a half-initialized server silently.
            if (BACnetInitSrvInit(DataPtr, ldPtr) == false)
            {
                throw new BACnetAccessException();
            }
        }

        /// <summary>
        /// Frees memory stored in a string pointer.
        /// </summary>
        /// <param name="stringPtr"></param>
        private void freeStringPtr(IntPtr stringPtr)
        {
            // A zero pointer means no string was ever set, so there is nothing to free. This makes
            // calling it repeatedly on an unset field harmless.
            if (stringPtr != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(stringPtr);
            }
        }

        private IntPtr AppNamePtr
        {
            get { return BACnetGetSrvInitAppName(DataPtr); }
            set { BACnetSetSrvInitAppName(DataPtr, value); }
        }

        /// <summary>
        /// Gets the name of the client application.
        /// </summary>
        /// <returns></returns>
        public string GetAppName()
        {
            // The getter calls the native accessor twice, once for the test and once for the read.
            // The string is read as ANSI to match the StringToHGlobalAnsi encoding used by the
            // setter.
            if (AppNamePtr != IntPtr.Zero) { return Marshal.PtrToStringAnsi(AppNamePtr);  }
            return null;
        }

        /// <summary>
        /// Sets the name of the client application.
        /// </summary>
        /// <param name="appName"></param>
        public void SetAppName(string appName)
        {
            // The old string is freed before the new one is stored, so the native structure never
            // holds two owned pointers. Passing null stores IntPtr.Zero, and GetAppName then
            // returns null.
            freeStringPtr(AppNamePtr);
            AppNamePtr = Marshal.StringToHGlobalAnsi(appName);
        }

        private IntPtr ProcToStartPtr
        {
            get { return BACnetGetSrvInitProcToStart(DataPtr);  }
            set { BACnetSetSrvInitProcToStart(DataPtr, value); }
        }

        /// <summary>
        /// Gets the application procedure to execute when the server is ready.
        /// </summary>
        /// <returns></returns>
        public string GetProcToStart()
        {
            if (ProcToStartPtr != IntPtr.Zero) { return Marshal.PtrToStringAnsi(ProcToStartPtr);  }
            return null;
        }

        /// <summary>
        /// Sets the application procedure to execute when the server is ready.
        /// </summary>
        /// <param name="procToStart"></param>
        public void SetProcToStart(string procToStart)
        {
            // This follows the same ownership rule as SetAppName. The previous HGlobal string is
            // released first, and the new ANSI copy belongs to this instance until it is replaced
            // or disposed.
            freeStringPtr(ProcToStartPtr);
            ProcToStartPtr = Marshal.StringToHGlobalAnsi(procToStart);
        }

        #region Public Properties

        /// <summary>
        /// This returns the same constant as the allocation size, so the two cannot drift apart.
        /// </summary>
        public override int DataSize { get { return StructSize; } }

        public IntPtr LocalDevicePtr
        {
            get { return BACnetGetSrvInitDevice(DataPtr); }
            set { BACnetSetSrvInitDevice(DataPtr, value); }
        }

        public uint COVIntProcId
        {
            get { return BACnetGetSrvInitCovIntProcId(DataPtr); }
            set { BACnetSetSrvInitCovIntProcId(DataPtr, value); }
        }

        public uint MaxIpcSizeSupported
        {
            get { return BACnetGetSrvInitMaxIpcSize(DataPtr); }
            set { BACnetSetSrvInitMaxIpcSize(DataPtr, value); }
        }
        #endregion
        #region IDisposable overrides
        protected override void Dispose(bool disposing)
        {
            if (Disposed == false)
            {
                // Disposal frees both strings with Marshal.FreeHGlobal, so any pointer set here
                // must have come from Marshal.StringToHGlobalAnsi. A pointer that was set natively
                // or from another allocator must not reach this path.
                freeStringPtr(AppNamePtr);
                freeStringPtr(ProcToStartPtr);
                // Only the managed child wrapper depends on disposing. The unmanaged strings above
                // are freed on both the dispose path and the finalizer path.
                if (disposing == true && apduProps != null) { apduProps.Dispose(); }
                base.Dispose(disposing);
            }
        }
        #endregion
    }
    #endregion

    #region BACnetSetpointReference

    /// <summary>
    /// The BACnetSetpointReference class is a wrapper for the unmanaged BACnetSetpointRef data structure.
    /// </summary>
    public sealed class BACnetSetpointReference : BACnetData
    {
        /// <summary>
        /// This is the unmanaged size of the setpoint reference structure and must match the
        /// driver's definition.
        /// </summary>
        public const int StructSize = 17;

        #region DllImports
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool BACnetInitSetpointRef(IntPtr pReference);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool BACnetIsSetpointRefEmpty(IntPtr pReference);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool BACnetCopySetpointRefProperty(IntPtr pReference, IntPtr pPropReference);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.SysInt)]
        private static extern IntPtr BACnetGetSetpointRefPropertyPtr(IntPtr pReference);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool BACnetCopySetpointRef(IntPtr pDestReference, IntPtr pSrcReference);
        #endregion
        #region Private data

        private BACnetObjPropReference property;
        #endregion

        /// <summary>
        /// Initializes a new instance of the BACnetSetpointReference class.
        /// </summary>
        public BACnetSetpointReference()
            : base(StructSize, Flags.Nothing)
        {
            // The native init is run straight away so that a freshly allocated buffer reads as
            // empty rather than as undefined bytes.
            Init();
        }

        /// <summary>
        /// Initializes a new instance of the BACnetSetpointReference class from an unmanaged pointer.
        /// </summary>
        /// <param name="setpointReferencePtr">
        /// Pointer to unmanaged BACnetSetpointRef data structure.
        /// </param>
        public BACnetSetpointReference(IntPtr setpointReferencePtr)
            : base(setpointReferencePtr, Flags.Nothing) { }

        /// <summary>
        /// Initializes a new instance of the BACnetSetpointReference class from a BACnetObjPropReference instance.
        /// </summary>
        /// <param name="objPropRef"></param>
        public BACnetSetpointReference(BACnetObjPropReference objPropRef)
            : base(StructSize, Flags.Nothing)
        {
            Init();
            // Init runs first so that fields not covered by the property copy start in their empty
            // state.
            CopyProperty(objPropRef);
        }

        /// <summary>
        /// Initializes a new instance of the BACnetSetpointReference class from a LannonexSetpointRerence instance.
        /// </summary>
        /// <param name="setpointRef"></param>
        public BACnetSetpointReference(Lannonex.Data.LannonexSetpointReference setpointRef)
            : base(StructSize, Flags.Nothing)
        {
            Init();
            // When the source has no reference, the result stays in the empty state set by Init. A
            // later IsEmpty then returns the driver's empty flag.
            if (setpointRef.HasSetpointReference)
            {
                BACnetObjPropReference objPropRef = new BACnetObjPropReference(setpointRef.SetpointReference);
                CopyProperty(objPropRef);
            }
        }

        /// <summary>
        /// Returns a LannonexSetpointReference created from a BACnetSetpointRef unmanaged data structure.
        /// </summary>
        /// <param name="setpointRefPtr">Pointer to a BACnetSetpointRef data structure.</param>
        /// <returns>A new instance of a LannonexSetpointReference.</returns>
        public static Lannonex.Data.LannonexSetpointReference ToLannonexSetpointReference(IntPtr setpointRefPtr)
        {
            // The wrapper over foreign memory is disposed straight after conversion. The returned
            // Lannonex object holds no reference to the pointer.
            using (BACnetSetpointReference sprRef = new BACnetSetpointReference(setpointRefPtr))
            {
                return sprRef.ToLannonexSetpointReference();
            }
        }

        /// <summary>
        /// Returns a LannonexSetpointReference object from the data in this instance.
        /// </summary>
        /// <returns></returns>
        public Lannonex.Data.LannonexSetpointReference ToLannonexSetpointReference()
        {
            Lannonex.Data.LannonexSetpointReference lannonexSetpointRef = new Lannonex.Data.LannonexSetpointReference();
            // An empty reference yields a LannonexSetpointReference with no SetpointReference assigned,
            // rather than one with default IDs.
            if (IsEmpty == false)
            {
                lannonexSetpointRef.SetpointReference = new Lannonex.Data.LannonexObjPropReference(
                    Property.ObjectID.ToLannonexObjectIdentifier(), Property.PropertyID);
            }
            return lannonexSetpointRef;
        }

        /// <summary>
        /// Initializes the data for this instance.
        /// </summary>
        public void Init()
        {
            if (BACnetInitSetpointRef(DataPtr) == false)
            {
                throw new BACnetAccessException();
            }
        }

        /// <summary>
        /// Copies the object property reference data.
        /// </summary>
        /// <param name="propReference"></param>
        public void CopyProperty(BACnetObjPropReference propReference)
        {
            // This throws if propReference is null, because DataPtr is read before the native
            // call.
            if (BACnetCopySetpointRefProperty(DataPtr, propReference.DataPtr) == false)
            {
                throw new BACnetAccessException();
            }
        }

        /// <summary>
        /// Copies the setpoint reference from another unmanaged data structure.
        /// </summary>
        /// <param name="pSrcReference"></param>
        public void Copy(IntPtr pSrcReference)
        {
            if (BACnetCopySetpointRef(DataPtr, pSrcReference) == false)
            {
                throw new BACnetAccessException();
            }
        }

        /// <summary>
        /// Copies the setpoint reference from another BACnetSetpointReference instance.
        /// </summary>
        /// <param name="srcReference"></param>
        public void Copy (BACnetSetpointReference srcReference)
        {
            // The source must be non-null. Its native data is copied by the driver rather than
            // shared.
            Copy(srcReference.DataPtr);
        }

        public override BACnetDataType DataType
        {
            get
            {
                return BACnetDataType.BACNET_DATA_TYPE_SETPOINT_REFERENCE;
            }
        }

        public override int DataSize { get { return StructSize; } }

        public bool IsEmpty { get { return BACnetIsSetpointRefEmpty(DataPtr); } }

        private IntPtr PropertyPtr { get { return BACnetGetSetpointRefPropertyPtr(DataPtr); } }
        public BACnetObjPropReference Property
        {
            get
            {
                // The child wrapper is cached but its pointer is refreshed on every get. This is
                // needed because the embedded property address is taken from the current DataPtr,
                // which may have been reassigned.
                if (property == null) { property = new BACnetObjPropReference(PropertyPtr); }
                else { property.DataPtr = PropertyPtr; }
                return property;
            }
        }
    }
    #endregion

    #region BACnetTemplateDevice

    /// <summary>
    /// The BACnetTemplateDevice class is a wrapper for the BACnetTemplDev.
    /// </summary>
    public sealed class BACnetTemplateDevice : BACnetData
    {
        /// <summary>
        /// This is the unmanaged size of the template device structure and must match the native
        /// layout.
        /// </summary>
        public const int StructSize = 40;

        #region DllImports
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool BACnetInitTemplDevice(IntPtr templDevPtr,
            int instNumber,
            IntPtr addressPtr,
            int maxNrOfObjects,
            int nrOfObjects,
            IntPtr objectTemplatesPtr);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool BACnetSetTemplDevInstNum(IntPtr templDevPtr, int instNumber);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern int BACnetGetTemplDevInstNum(IntPtr templDevPtr);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool BACnetSetTemplDevObjects(IntPtr templDevPtr, int nrOfObjects, IntPtr objectTemplatesPtr);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern int BACnetSetTemplDevMaxNrOfObjects(IntPtr templDevPtr, int maxNrOfObjects);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern int BACnetGetTemplDevMaxNrOfObjects(IntPtr templDevPtr);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern int BACnetGetTemplDevNrOfObjects(IntPtr templDevPtr);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.SysInt)]
        private static extern IntPtr BACnetGetTemplDevObjectsPtr(IntPtr templDevPtr, int index);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.SysInt)]
        private static extern IntPtr BACnetGetTemplDevAddressPtr(IntPtr templDevPtr);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool BACnetCopyTemplDevAddress(IntPtr templDevPtr, IntPtr addressPtr);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool BACnetCopyTemplDev(IntPtr destTemplDevPtr, IntPtr srcTemplDevPtr);
        #endregion

        #region Private data
        private BACnetAddress address;
        private BACnetArray<BACnetTemplateObject> objectTemplates;
        #endregion

        /// <summary>
        /// Initializes a new BACnetTemplateDevice instance.
        /// </summary>
        /// <param name="instNumber"></param>
        /// <param name="address"></param>
        /// <param name="maxNrOfObjects"></param>
        /// <param name="objectTemplates"></param>
        public BACnetTemplateDevice(int instNumber,
            BACnetAddress address,
            int maxNrOfObjects,
            BACnetArray<BACnetTemplateObject> objectTemplates
            )
            : base(StructSize, Flags.Nothing)
        {
            // The array is kept in a field so that its native buffer stays reachable. The device
            // structure points into it, so it must not be collected while the device is in use.
            this.objectTemplates = objectTemplates;
            // The object count is taken from the managed item array length, so the native count
            // always matches the array handed in. A null array throws here.
            Init(instNumber, address, maxNrOfObjects, objectTemplates.Items.Length, objectTemplates.DataPtr);
        }

        /// <summary>
        /// Initializes data in this instance.
        /// </summary>
        /// <param name="instNumber"></param>
        /// <param name="address"></param>
        /// <param name="maxNrOfObjects"></param>
        /// <param name="nrOfObjects"></param>
        /// <param name="objectTemplatesPtr"></param>
        public void Init(int instNumber,
            BACnetAddress address,
            int maxNrOfObjects,
            int nrOfObjects,
            IntPtr objectTemplatesPtr)
        {
            // Address must not be null, because its DataPtr is read before the driver call.
            if (BACnetInitTemplDevice(DataPtr, instNumber, address.DataPtr, maxNrOfObjects,
                nrOfObjects, objectTemplatesPtr) == false)
            {
                throw new BACnetAccessException();
            }
        }

        /// <summary>
        /// Sets the pointer to the array of BACnetTemplateObject structures.
        /// </summary>
        /// <param name="objectTemplatesPtr"></param>
        /// <param name="nrOfObjects"></param>
        public void SetObjects(IntPtr objectTemplatesPtr, int nrOfObjects)
        {
            // The caller must keep the memory behind objectTemplatesPtr alive. Only the pointer
            // and count are stored natively, and no managed reference is kept.
            if (BACnetSetTemplDevObjects(DataPtr, nrOfObjects, objectTemplatesPtr) == false)
            {
                throw new BACnetAccessException();
            }
        }

        /// <summary>
        /// Gets the pointer to a BACnetTemplateObject at the specified index in
        /// the array of BACnetTemplateObject structures.
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public IntPtr GetObjectsPtr(int index)
        {
            return BACnetGetTemplDevObjectsPtr(DataPtr, index);
        }

        /// <summary>
        /// Copies the template device data from the device data in srcTemplDev.
        /// </summary>
        /// <param name="srcTemplDev"></param>
        public void CopyFrom(BACnetTemplateDevice srcTemplDev)
        {
            if (BACnetCopyTemplDev(DataPtr, srcTemplDev.DataPtr) == false)
            {
                throw new BACnetAccessException();
            }
        }

        public override int DataSize { get { return StructSize; } }

        public int InstNumber
        {
            get { return BACnetGetTemplDevInstNum(DataPtr);  }
            set { if (BACnetSetTemplDevInstNum(DataPtr, value) == false) { throw new BACnetAccessException(); } }
        }

        private IntPtr AddressPtr { get { return BACnetGetTemplDevAddressPtr(DataPtr); } }

        public BACnetAddress Address
        {
            get
            {
                // The cached wrapper is retargeted at the embedded address on each access, as with
                // Property in the setpoint reference.
                if (address == null) { address = new BACnetAddress(AddressPtr); }
                else { address.DataPtr = AddressPtr; }
                return address;
            }
        }

        public int MaxNumberOfObjects {
            get { return BACnetGetTemplDevMaxNrOfObjects(DataPtr); }
            // This native setter reports failure as an int, with zero meaning failure. That
            // differs from the bool setters elsewhere.
            set { if (BACnetSetTemplDevMaxNrOfObjects(DataPtr, value) == 0) { throw new BACnetAccessException(); } }
        }

        public int NumberOfObjects { get { return BACnetGetTemplDevNrOfObjects(DataPtr); } }
    }
    #endregion

    #region BACnetTemplateObject

    /// <summary>
    /// The BACnetTemplateObject class is a wrapper for the BACnetTemplObject data structure.
    /// </summary>
    public sealed class BACnetTemplateObject : BACnetData
    {
        /// <summary>
        /// This is the unmanaged size of the template object structure and must match the native
        /// layout.
        /// </summary>
        public const int StructSize = 8;

        #region DllImports
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool BACnetInitTemplObject(IntPtr templObjPtr,
            int numberOfProperties,
            IntPtr pPropertyInstances);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern int BACnetGetTemplObjectNrOfProps(IntPtr templObjPtr);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.SysInt)]
        private static extern IntPtr BACnetGetTemplObjectPropPtr(IntPtr templObjPtr, int index);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool BACnetCopyTemplObj(IntPtr destTemplObjPtr, IntPtr srcTemplObjPtr);
        #endregion

        #region Private data
        private BACnetArray<BACnetPropertyInstance> propertyInstances;
        #endregion

        /// <summary>
        /// Initializes a new instance of the BACnetTemplateObject class.
        /// </summary>
        public BACnetTemplateObject() : base(StructSize, Flags.Nothing) { }

        /// <summary>
        /// Initializes a new instance of the BACnetTemplateObject class from an
        /// existing unmanaged BACnetTemplateObject data structure.
        /// </summary>
        /// <param name="templObjPtr"></param>
        public BACnetTemplateObject(IntPtr templObjPtr) : base(templObjPtr, Flags.Nothing) { }

        /// <summary>
        /// Initializes a new instance of the BACnetTemplateObject class from a pointer
        /// to an array of properties and the number of properties.
        /// </summary>
        /// <param name="propertyInstancesPtr"></param>
        /// <param name="nrOfProperties"></param>
        public BACnetTemplateObject(IntPtr propertyInstancesPtr, int nrOfProperties) : base(StructSize, Flags.Nothing)
        {
            Init(propertyInstancesPtr, nrOfProperties);
        }

        /// <summary>
        /// Initializes a new instance of the BACnetTemplateObject class from an array
        /// of properties.
        /// </summary>
        /// <param name="propertyInstances"></param>
        public BACnetTemplateObject(BACnetArray<BACnetPropertyInstance> propertyInstances) : base(StructSize, Flags.Nothing)
        {
            Init(propertyInstances);
        }

        /// <summary>
        /// Initializes a new instance of the BACnetTemplateObject class from the address
        /// of an unmanaged BACnetTemplateObject data structure, a pointer to an array of
        /// properties and the number of properties.
        /// </summary>
        /// <param name="templObjPtr"></param>
        /// <param name="propertyInstancesPtr"></param>
        /// <param name="nrOfProperties"></param>
        public BACnetTemplateObject(IntPtr templObjPtr,
            IntPtr propertyInstancesPtr, int nrOfProperties) : base(templObjPtr, Flags.Nothing)
        {
            Init(propertyInstancesPtr, nrOfProperties);
        }

        /// <summary>
        /// Initializes data in this instances.
        /// </summary>
        /// <param name="propertyInstances"></param>
        public void Init(BACnetArray<BACnetPropertyInstance> propertyInstances)
        {
            // The field keeps the property array reachable for as long as the template object
            // holds a pointer into it.
            this.propertyInstances = propertyInstances;
            // The count always equals the managed array length. For example, 3 items gives
            // numberOfProperties 3.
            Init(propertyInstances.DataPtr, propertyInstances.Items.Length);
        }

        /// <summary>
        /// Initializes data in this instance.
        /// </summary>
        /// <param name="numberOfProperties"></param>
        /// <param name="propertyInstancesPtr"></param>
        public void Init(IntPtr propertyInstancesPtr, int numberOfProperties)
        {
            // The argument order differs from the managed method, because the native call takes
            // the count before the pointer.
            if (BACnetInitTemplObject(DataPtr, numberOfProperties, propertyInstancesPtr) == false)
            {
                throw new BACnetAccessException();
            }
        }

        /// <summary>
        /// Gets a pointer to the BACnetPropertyInstance structure at the specifed
        /// index in the property instance array.
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public IntPtr GetPropertyInstancePtr(int index)
        {
            return BACnetGetTemplObjectPropPtr(DataPtr, index);
        }

        /// <summary>
        /// Copies template object data.
        /// </summary>
        /// <param name="templObjSrc"></param>
        public void CopyFrom(BACnetTemplateObject templObjSrc)
        {
            if (BACnetCopyTemplObj(DataPtr, templObjSrc.DataPtr) == false)
            {
                throw new BACnetAccessException();
            }
        }

        public override int DataSize { get { return StructSize; } }

        public int NumberOfProperties { get { return BACnetGetTemplObjectNrOfProps(DataPtr); } }
    }
    #endregion

    #region BACnetError

    /// <summary>
    /// The BACnetError class is a wrapper for the unmanaged BACnetError data structure.
    /// </summary>
    public sealed class BACnetError : BACnetData
    {
        /// <summary>
        /// This is three 4-byte fields, the tag and two values. DataSize computes the same 4 + 4 +
        /// 4 = 12.
        /// </summary>
        public const int StructSize = 12;

        #region DllImports
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool BACnetInitErrorError(IntPtr errPtr,
            BACnetErrorClass errClass,
            BACnetErrorCode errCode);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool BACnetInitErrorAbort(IntPtr errPtr,
            BACnetAbortReason abortReason);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool BACnetInitErrorReject(IntPtr errPtr,
            BACnetRejectReason rejectReason);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern BACnetFailureType BACnetGetErrorFailureType(IntPtr errPtr);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool BACnetSetErrorErrorSpec(IntPtr errPtr,
            BACnetErrorClass errClass,
            BACnetErrorCode errCode);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern BACnetErrorClass BACnetGetErrorErrorClass(IntPtr errPtr);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern BACnetErrorCode BACnetGetErrorErrorCode(IntPtr errPtr);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool BACnetSetErrorAbortReason(IntPtr errPtr, BACnetAbortReason abortReason);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern BACnetAbortReason BACnetGetErrorAbortReason(IntPtr errPtr);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool BACnetSetErrorRejectReason(IntPtr errPtr, BACnetRejectReason rejectReason);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern BACnetRejectReason BACnetGetErrorRejectReason(IntPtr errPtr);

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool BACnetCopyError(IntPtr destErrPtr, IntPtr srcErrPtr);
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the BACnetError class.
        /// </summary>
        public BACnetError() : base(StructSize,Flags.Nothing)
        {
            // The default instance is an error-type record with object class and code other, so
            // Tag is never left undefined.
            InitError(BACnetErrorClass.ERROR_CLASS_OBJECT, BACnetErrorCode.ERROR_CODE_OTHER);
        }

        /// <summary>
        /// Initializes a new instance of the BACnetError class with an
        /// error class and error code.
        /// </summary>
        /// <param name="errClass"></param>
        /// <param name="errCode"></param>
        public BACnetError(BACnetErrorClass errClass, BACnetErrorCode errCode) : base(StructSize, Flags.Nothing)
        {
            InitError(errClass, errCode);
        }

        /// <summary>
        /// Initializes a new instnace of the BACnetError class with an abort reason.
        /// </summary>
        /// <param name="abortReason"></param>
        public BACnetError(BACnetAbortReason abortReason) : base(StructSize, Flags.Nothing)
        {
            InitAbort(abortReason);
        }

        /// <summary>
        /// Initializes a new instance of the BACnetError class with a reject reason.
        /// </summary>
        /// <param name="rejectReason"></param>
        public BACnetError(BACnetRejectReason rejectReason) : base(StructSize, Flags.Nothing)
        {
            InitReject(rejectReason);
        }

        /// <summary>
        /// Initializes a new instance from a LannonexError object.
        /// </summary>
        /// <param name="error"></param>
        public BACnetError(Lannonex.Data.LannonexError error) : base(StructSize, Flags.Nothing)
        {
            InitFrom(error);
        }

        /// <summary>
        /// Initializes a new instance from the unmanaged pointer to an
        /// error data structure and a Lannonex error data structure.
        /// </summary>
        /// <param name="errorPtr"></param>
        /// <param name="error"></param>
        public BACnetError(IntPtr errorPtr, Lannonex.Data.LannonexError error) : base(errorPtr, Flags.Nothing)
        {
            // This overwrites the caller's native structure with the Lannonex content. No copy is
            // allocated.
            InitFrom(error);
        }

        /// <summary>
        /// Constructs a BACnetError instance from an existing pointer to
        /// an unmanaged error data structure.
        /// </summary>
        /// <param name="errPtr"></param>
        public BACnetError(IntPtr errPtr) : base(errPtr, Flags.Nothing) { }

        /// <summary>
        /// Constructs a BACnetError instance from another BACnetError instance.
        /// </summary>
        /// <param name="src"></param>
        public BACnetError(BACnetError src) : base(StructSize, Flags.Nothing)
        {
            // The result of Copy is ignored here, so a failed copy leaves the newly allocated
            // buffer without this constructor throwing.
            Copy(src.DataPtr);
        }
        #endregion

        /// <summary>
        /// Gets a Lannonex.Data.LannonexError object from the data in this instance.
        /// </summary>
        /// <returns></returns>
        public Lannonex.Data.LannonexError ToLannonexError()
        {
            // Any tag other than the three known failure kinds ends in InvalidOperationException
            // rather than producing a partial Lannonex error.
            switch(Tag)
            {
                case BACnetFailureType.BACNET_FAILURE_ABORT: return new Lannonex.Data.LannonexError(AbortReason);
                case BACnetFailureType.BACNET_FAILURE_ERROR: return new Lannonex.Data.LannonexError(ErrorClass, ErrorCode);
                case BACnetFailureType.BACNET_FAILURE_REJECT: return new Lannonex.Data.LannonexError(RejectReason);
            }
            throw new InvalidOperationException();
        }

        /// <summary>
        /// Initializes data to the same data as in error.
        /// </summary>
        /// <param name="error"></param>
        public void InitFrom(Lannonex.Data.LannonexError error)
        {
            switch(error.Tag)
            {
                case BACnetFailureType.BACNET_FAILURE_ABORT: InitAbort(error.AbortReason); break;
                case BACnetFailureType.BACNET_FAILURE_REJECT: InitReject(error.RejectReason); break;
                case BACnetFailureType.BACNET_FAILURE_ERROR: InitError(error.ErrorClass, error.ErrorCode); break;
                // An unknown Lannonex tag is rejected, leaving the existing native data untouched.
                default: throw new ArgumentException("errorSrc");
            }
        }

        /// <summary>
        /// Initializes a BACnet error structure as an error.
        /// </summary>
        /// <param name="errClass"></param>
        /// <param name="errCode"></param>
        public void InitError(BACnetErrorClass errClass, BACnetErrorCode errCode)
        {
            if (BACnetInitErrorError(DataPtr, errClass, errCode) == false)
            {
                throw new BACnetAccessException();
            }
        }

        /// <summary>
        /// Sets the data in this instance to indicate that it contains an abort reason.
        /// </summary>
        /// <param name="abortReason"></param>
        public void InitAbort(BACnetAbortReason abortReason)
        {
            if (BACnetInitErrorAbort(DataPtr, abortReason) == false)
            {
                throw new BACnetAccessException();
            }
        }

        /// <summary>
        /// Sets the data in this instance to indicate that it contains an reject reason.
        /// </summary>
        /// <param name="rejectReason"></param>
        public void InitReject(BACnetRejectReason rejectReason)
        {
            if (BACnetInitErrorReject(DataPtr, rejectReason) == false)
            {
                throw new BACnetAccessException();
            }
        }

        /// <summary>
        /// Sets the error parameters in a BACnetError data structure.
        /// </summary>
        /// <param name="errClass"></param>
        /// <param name="errCode"></param>
        public void SetErrorSpec(BACnetErrorClass errClass, BACnetErrorCode errCode)
        {
            if (BACnetSetErrorErrorSpec(DataPtr, errClass, errCode) == false)
            {
                throw new BACnetAccessException();
            }
        }

        /// <summary>
        /// Copies the srcErrPtr pointer to a BACnetError structure to this instance.
        /// </summary>
        /// <param name="srcErrPtr"></param>
        public bool Copy(IntPtr srcErrPtr)
        {
            // Unlike the other copy methods, this one returns failure to the caller instead of
            // throwing.
            return (BACnetCopyError(DataPtr, srcErrPtr) == false) ? false : true;
        }

        /// <summary>
        /// This reinitializes the record, so the tag is switched to error as well as setting the
        /// class and code.
        /// </summary>
        public void SetError(BACnetErrorClass errorClass, BACnetErrorCode errorCode)
        {
            InitError(errorClass, errorCode);
        }

        /// <summary>
        /// Gets the size in bytes of an unmanaged BACnetError data structure.
        /// </summary>
        public override int DataSize { get { return 4 + 4 + 4; } }

        public BACnetErrorClass ErrorClass
        {
            // When the record is not an error-type record, the MAX sentinel is returned instead of
            // reading the union. Callers should check Tag first.
            get { return BACnetFailureType.BACNET_FAILURE_ERROR != Tag ? BACnetErrorClass.MAX_BACNET_ERROR_CLASS : BACnetGetErrorErrorClass(DataPtr); }
        }

        public BACnetErrorCode ErrorCode
        {
            get { return BACnetFailureType.BACNET_FAILURE_ERROR != Tag ? BACnetErrorCode.MAX_BACNET_ERROR_CODE : BACnetGetErrorErrorCode(DataPtr); }
        }

        public BACnetAbortReason AbortReason
        {
            // Setting the reason reinitializes the record as an abort, which changes Tag. Reading
            // the reason from a non-abort record returns the MAX sentinel.
            get { return BACnetFailureType.BACNET_FAILURE_ABORT != Tag ? BACnetAbortReason.MAX_BACNET_ABORT_REASON : BACnetGetErrorAbortReason(DataPtr); }
            set { InitAbort(value); }
        }

        public BACnetRejectReason RejectReason
        {
            // This works the same way as AbortReason, but for reject records.
            get { return BACnetFailureType.BACNET_FAILURE_REJECT != Tag ? BACnetRejectReason.MAX_BACNET_REJECT_REASON : BACnetGetErrorRejectReason(DataPtr); }
            set { InitReject(value); }
        }

        /// <summary>
        /// The tag is read natively on every access, and all reason and class getters depend on it.
        /// </summary>
        public BACnetFailureType Tag { get { return BACnetGetErrorFailureType(DataPtr); } }
    }
    #endregion
}
