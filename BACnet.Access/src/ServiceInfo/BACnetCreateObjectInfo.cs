using System;
using BACnet.Types;

namespace BACnet.Access.ServiceInfo
{
    /// <summary>
    /// Represents information used to create a BACnetObject on a remote device
    /// </summary>
    public sealed class BACnetCreateObjectInfo : BACnetData
    {
        /// <summary>
        /// The size of the underlying BACnetCreateObjectInfo struct
        /// </summary>
        public const int StructSize = 21;
        /// <summary>
        /// Cached specifier wrapper. It is created on the first read of ObjectSpec and never
        /// re-pointed afterwards.
        /// </summary>
        private BACnetObjectSpecifier objectSpec;

        /// <summary>
        /// Initializes the memory state of a create object info
        /// </summary>
        [System.Runtime.InteropServices.DllImport("bacaccess.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, EntryPoint = "BACnetInitCreateObjInfoType")]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        static extern byte BACnetInitCreateObjInfoType(IntPtr objInfo, BACnetObjectType objType, IntPtr pValues, int nValuesCount);

        /// <summary>
        /// Initializes the memory state of a create object info
        /// </summary>
        [System.Runtime.InteropServices.DllImport("bacaccess.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, EntryPoint = "BACnetInitCreateObjInfoID")]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        static extern byte BACnetInitCreateObjInfoID(IntPtr objInfo, IntPtr objectID, IntPtr pValues, int nValuesCount);

        /// <summary>
        /// Initializes the memory state of a create object info
        /// </summary>
        [System.Runtime.InteropServices.DllImport("bacaccess.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, EntryPoint = "BACnetInitCreateObjInfoSpec")]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        static extern byte BACnetInitCreateObjInfoSpec(IntPtr objInfoPtr, IntPtr objSpecPtr, IntPtr valuesPtr, int valuesCount);

        /// <summary>
        /// Copies an object specification into a CreateObjectInfo
        /// </summary>
        [System.Runtime.InteropServices.DllImport("bacaccess.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, EntryPoint = "BACnetCopyCreateObjInfoSpec")]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        static extern byte BACnetCopyCreateObjInfoSpec(IntPtr objInfo, IntPtr objSpec);

        /// <summary>
        /// Clones object values in a create object info
        /// </summary>
        [System.Runtime.InteropServices.DllImport("bacaccess.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, EntryPoint = "BACnetCloneCreateObjInfoValues")]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        static extern byte BACnetCloneCreateObjInfoValues(IntPtr objInfo, IntPtr pValues, int nValuesCount);

        /// <summary>
        /// Clones create object info
        /// </summary>
        [System.Runtime.InteropServices.DllImport("bacaccess.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, EntryPoint = "BACnetCloneCreateObjInfo")]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        static extern byte BACnetCloneCreateObjInfo(IntPtr destObjInfo, IntPtr srcObjInfo);

        /// <summary>
        /// Gets a pointer to object value in a create object info
        /// </summary>
        [System.Runtime.InteropServices.DllImport("bacaccess.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, EntryPoint = "BACnetGetCreateObjInfoValuePtr")]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SysInt)]
        static extern IntPtr BACnetGetCreateObjInfoValuePtr(IntPtr objInfo, int valueIndex);

        /// <summary>
        /// Removes object values in a create object info
        /// </summary>
        [System.Runtime.InteropServices.DllImport("bacaccess.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, EntryPoint = "BACnetRemoveCreateObjInfoValues")]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        static extern byte BACnetRemoveCreateObjInfoValues(IntPtr objInfo);

        /// <summary>
        /// Gets a pointer to an object specifier in a create object info
        /// </summary>
        [System.Runtime.InteropServices.DllImport("bacaccess.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, EntryPoint = "BACnetGetCreateObjInfoSpecPtr")]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SysInt)]
        static extern IntPtr BACnetGetCreateObjInfoSpecPtr(IntPtr objInfo);

        /// <summary>
        /// Checks if object values are present or not
        /// </summary>
        [System.Runtime.InteropServices.DllImport("bacaccess.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, EntryPoint = "BACnetAreCreateObjInfoValuesPresent")]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        static extern byte BACnetAreCreateObjInfoValuesPresent(IntPtr objInfo);

        /// <summary>
        /// Gets the count of object values in a create object info
        /// </summary>
        [System.Runtime.InteropServices.DllImport("bacaccess.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, EntryPoint = "BACnetGetCreateObjInfoValueCount")]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
        static extern Int32 BACnetGetCreateObjInfoValueCount(IntPtr objInfo);

        /// <summary>
        /// Creates a new instance of the <see cref="BACnetCreateObjectInfo"/> class
        /// </summary>
        public BACnetCreateObjectInfo()
            : base(StructSize, Flags.Nothing)
        {

        }

        /// <summary>
        /// Creates a new instance of BACnetCreateObjectInfo from a pointer to an
        /// existing BACnetCreateObjectInfo struct
        /// </summary>
        /// <param name="createObjectInfoPtr">The pointer to a BACnetCreateObjectInfo
        /// struct</param>
        public BACnetCreateObjectInfo(IntPtr createObjectInfoPtr)
            : base(createObjectInfoPtr, Flags.Nothing)
        {

        }

        /// <summary>
        /// Creates a new <see cref="BACnetCreateObjectInfo"/> class
        /// </summary>
        public BACnetCreateObjectInfo(BACnetObjectType objType, IntPtr pValues,
            Int32 nValuesCount)
            : base(StructSize, Flags.Nothing)
        {
            // One of three init paths, keyed by object type. The others are keyed by object ID and
            // by specifier.
            InitType(objType, pValues, nValuesCount);
        }

        /// <summary>
        /// Creates a new <see cref="BACnetCreateObjectInfo"/> class
        /// </summary>
        public BACnetCreateObjectInfo(BACnetObjectID objectID, IntPtr pValues,
            Int32 nValuesCount)
            : base(StructSize, Flags.Nothing)
        {
            // The native side reads the ID through its DataPtr, so objectID must not be disposed
            // before this call returns.
            InitID(objectID, pValues, nValuesCount);
        }

        /// <summary>
        /// Creates a new <see cref="BACnetCreateObjectInfo"/> class
        /// </summary>
        public BACnetCreateObjectInfo(BACnetObjectSpecifier objectSpec, IntPtr pValues,
            Int32 nValuesCount)
            : base(StructSize, Flags.Nothing)
        {
            // The native side reads the specifier through its DataPtr during initialization.
            InitSpec(objectSpec, pValues, nValuesCount);
        }

        /// <summary>
        /// Creates a new <see cref="BACnetCreateObjectInfo"/> class by cloning
        /// another instance
        /// </summary>
        public BACnetCreateObjectInfo(BACnetCreateObjectInfo createObjInfo)
            : base(StructSize, Flags.Nothing)
        {
            // The base constructor allocates a fresh StructSize buffer first. The native clone
            // then fills it from the source.
            CloneFrom(createObjInfo);
        }

        /// <summary>
        /// Initializes the memory state of a BACnetCreateObjectInfo
        /// </summary>
        /// <param name="objType">An object type to initialize with</param>
        public void InitType(BACnetObjectType objType)
        {
            // IntPtr.Zero with a count of 0 means initialize with no property values.
            InitType(objType, IntPtr.Zero, 0);
        }

        /// <summary>
        /// Initializes the memory state of a BACnetCreateObjectInfo
        /// </summary>
        /// <param name="objType">An object type to initialize with</param>
        /// <param name="pValues">Pointer to a list of BACnetValues to initialize with</param>
        /// <param name="nValuesCount">The number of BACnetValues</param>
        public void InitType(BACnetObjectType objType, IntPtr pValues,
            Int32 nValuesCount)
        {
            // The native call returns 0 on failure, which is raised as an exception.
            if (BACnetInitCreateObjInfoType(DataPtr, objType, pValues, nValuesCount) == 0)
            {
                throw new BACnetAccessException();
            }
        }

        /// <summary>
        /// Initializes the memory state of a BACnetCreateObjectInfo
        /// </summary>
        /// <param name="objectID">An object ID to initialize with</param>
        public void InitID(BACnetObjectID objectID)
        {
            // IntPtr.Zero with a count of 0 means initialize with no property values.
            InitID(objectID, IntPtr.Zero, 0);
        }

        /// <summary>
        /// Initializes the memory state of a BACnetCreateObjectInfo
        /// </summary>
        /// <param name="objectID">An object ID to initialize with</param>
        /// <param name="pValues">Pointer to a list of BACnetValues to initialize with</param>
        /// <param name="nValuesCount">The number of BACnetValues</param>
        public void InitID(BACnetObjectID objectID, IntPtr pValues,
            Int32 nValuesCount)
        {
            // The native call returns 0 on failure, which is raised as an exception.
            if (BACnetInitCreateObjInfoID(DataPtr, objectID.DataPtr, pValues, nValuesCount) == 0)
            {
                throw new BACnetAccessException();
            }
        }

        /// <summary>
        /// Initializes the memory state of a BACnetCreateObjectInfo
        /// </summary>
        /// <param name="objSpec">An object specifier to initialize with</param>
        public void InitSpec(BACnetObjectSpecifier objSpec)
        {
            // IntPtr.Zero with a count of 0 means initialize with no property values.
            InitSpec(objSpec, IntPtr.Zero, 0);
        }

        /// <summary>
        /// Initializes the memory state of a BACnetCreateObjectInfo
        /// </summary>
        /// <param name="objSpec">An object specifier to initialize with</param>
        /// <param name="pValues">Pointer to a list of BACnetValues to initialize with</param>
        /// <param name="nValuesCount">The number of BACnetValues</param>
        public void InitSpec(BACnetObjectSpecifier objSpec, IntPtr pValues, Int32 nValuesCount)
        {
            // The native call returns 0 on failure, which is raised as an exception.
            if (BACnetInitCreateObjInfoSpec(DataPtr, objSpec.DataPtr, pValues, nValuesCount) == 0)
            {
                throw new BACnetAccessException();
            }
        }

        /// <summary>
        /// Copies an object specificier from another instance into this instance
        /// </summary>
        /// <param name="objSpec">The object specifier to copy from</param>
        public void CopySpecFrom(BACnetObjectSpecifier objSpec)
        {
            // This replaces only the specifier inside this info. The values list is left as the
            // native copy leaves it.
            if (BACnetCopyCreateObjInfoSpec(DataPtr, objSpec.DataPtr) == 0)
            {
                throw new BACnetAccessException();
            }
        }

        /// <summary>
        /// Clones object values into this create object info instance
        /// </summary>
        /// <param name="pValues">A pointer to the list of BACnetValues</param>
        /// <param name="nValuesCount">The number of BACnetValues</param>
        public void CloneValuesFrom(IntPtr pValues, Int32 nValuesCount)
        {
            // The count is passed as a signed int. A negative value goes to the native side
            // unchecked.
            if (BACnetCloneCreateObjInfoValues(DataPtr, pValues, nValuesCount) == 0)
            {
                throw new BACnetAccessException();
            }
        }

        /// <summary>
        /// Clones create object info from another instance into this create
        /// object info instance
        /// </summary>
        /// <param name="srcObjInfo">The source create object info</param>
        public void CloneFrom(BACnetCreateObjectInfo srcObjInfo)
        {
            // Destination is this instance and source is the argument.
            if (BACnetCloneCreateObjInfo(DataPtr, srcObjInfo.DataPtr) == 0)
            {
                throw new BACnetAccessException();
            }
        }

        /// <summary>
        /// Gets a pointer to a specific BACnetValue in the underlying list of objects
        /// </summary>
        /// <param name="valueIndex">A zero based index into the list of objects</param>
        public IntPtr GetValuePtr(int valueIndex)
        {
            // There is no bounds check here. The index is passed straight to native code, and its
            // result for an index outside 0..ValueCount-1 is whatever the native side returns.
            return BACnetGetCreateObjInfoValuePtr(DataPtr, valueIndex);
        }

        /// <summary>
        /// Removes values from the underlying list of objects
        /// </summary>
        public void RemoveValues()
        {
            // The native call returns 0 on failure, which is raised as an exception. Value
            // pointers obtained earlier from GetValuePtr should not be used after this.
            if (BACnetRemoveCreateObjInfoValues(DataPtr) == 0)
            {
                throw new BACnetAccessException();
            }
        }

        /// <summary>
        /// Gets the size of the underlying BACnetCreateObjectInfo struct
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
        /// Gets a pointer to the underlying object specifier
        /// </summary>
        public IntPtr ObjectSpecPtr
        {
            get
            {
                // The pointer points into this info's native memory.
                return BACnetGetCreateObjInfoSpecPtr(DataPtr);
            }
        }

        /// <summary>
        /// Gets the underlying object specifier
        /// </summary>
        public BACnetObjectSpecifier ObjectSpec
        {
            get
            {
                // The wrapper is created once from the pointer current at first access. Later
                // re-initialization does not re-point it.
                if (objectSpec == null)
                {
                    objectSpec = new BACnetObjectSpecifier(ObjectSpecPtr);
                }
                // The same wrapper object is returned on every call.
                return objectSpec;
            }
        }

        /// <summary>
        /// Checks whether the underlying list of values is present or
        /// not
        /// </summary>
        public bool AreValuesPresent
        {
            get
            {
                // Any nonzero native result counts as true.
                return BACnetAreCreateObjInfoValuesPresent(DataPtr) != 0;
            }
        }

        /// <summary>
        /// Gets the count of BACnetValues in the list
        /// </summary>
        public Int32 ValueCount
        {
            get
            {
                // Read from native memory, so it reflects the latest Init, Clone or Remove.
                return BACnetGetCreateObjInfoValueCount(DataPtr);
            }
        }
    }
}
