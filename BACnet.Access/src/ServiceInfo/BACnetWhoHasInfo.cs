/*
 * Wraps a native Who-Has service structure. The structure holds either an object identifier or an
 * object name, set by whichever Init method runs last, plus an instance range filter. Every read
 * goes to the native library through DataPtr, so the properties show the structure's current state
 * rather than managed copies. ObjectID and ObjectName each cache one child wrapper and repoint it
 * on every access at the address the library reports. Mutating calls return a byte where 0 means
 * failure, which becomes BACnetAccessException; Dispose releases the cached child matching the
 * current Type before the base is disposed.
 */
using System;
using System.Runtime.InteropServices;
using BACnet.Types;

namespace BACnet.Access.ServiceInfo
{
    /// <summary>
    /// Managed wrapper per la struttura BACnetWhoHasInfo
    /// </summary>
    public sealed class BACnetWhoHasInfo : BACnetData
    {
        /// <summary>
        /// Size in bytes passed to the base by the size-taking constructors and reported by
        /// DataSize; it has to match the native structure layout.
        /// </summary>
        public const int StructSize = 26;

        /// <summary>
        /// Cached wrapper over the identifier inside the native structure; created on the first
        /// ObjectID read and reused afterwards.
        /// </summary>
        private BACnetObjectID objectID;
        /// <summary>
        /// Cached wrapper over the name inside the native structure; created on the first
        /// ObjectName read and reused afterwards.
        /// </summary>
        private BACnetString objectName;

        /// <summary>
        /// Native entry points; every managed caller of a byte-returning one treats a result of 0
        /// as failure.
        /// </summary>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern byte BACnetInitWhoHasInfoID(IntPtr infoPtr, IntPtr objIDPtr);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern byte BACnetInitWhoHasInfoName(IntPtr infoPtr, IntPtr namePtr);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern byte BACnetSetWhoHasInfoFilter(IntPtr infoPtr,
            int filterMin, int filterMax);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern byte BACnetCopyWhoHasInfoID(IntPtr sourceInfoPtr, IntPtr destObjectID);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern byte BACnetCloneWhoHasInfoName(IntPtr sourceInfoPtr, IntPtr dstbacnetName);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern int BACnetGetWhoHasInfoFilterMin(IntPtr infoPtr);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern int BACnetGetWhoHasInfoFilterMax(IntPtr infoPtr);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern BACnetWhoHasType BACnetGetWhoHasInfoType(IntPtr infoPtr);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return:MarshalAs(UnmanagedType.SysInt)]
        private static extern IntPtr BACnetGetWhoHasInfoIDPtr(IntPtr infoPtr);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return:MarshalAs(UnmanagedType.SysInt)]
        private static extern IntPtr BACnetGetWhoHasInfoNamePtr(IntPtr infoPaptr);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern byte BACnetCloneWhoHasInfo(IntPtr destInfoPtr, IntPtr srcInfoPtr);

        /// <summary>
        /// Hands the base an existing pointer instead of a size; no Init call is made, so the
        /// content is whatever that structure already holds.
        /// </summary>
        public BACnetWhoHasInfo(IntPtr infoPtr)
            : base(infoPtr, BACnetData.Flags.Nothing) { }

        public BACnetWhoHasInfo() : base(StructSize, BACnetData.Flags.Nothing) { }

        /// <summary>
        /// Puts the new structure in the object-name form; a failing native init surfaces as
        /// BACnetAccessException from the constructor.
        /// </summary>
        public BACnetWhoHasInfo(BACnetString objName)
            : base(StructSize, BACnetData.Flags.Nothing)
        {
            InitObjectName(objName);
        }

        public BACnetWhoHasInfo(BACnetObjectID objID)
            : base(StructSize, BACnetData.Flags.Nothing)
        {
            InitObjectID(objID);
        }

        /// <summary>
        /// Type is read from native memory, so the children are released before base.Dispose. Only
        /// the child matching the current Type is disposed; a wrapper cached under the other form
        /// is left as is.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!Disposed) {
                if (disposing) {
                    if (Type == BACnetWhoHasType.Object && objectID != null) {
                        objectID.Dispose();
                    }
                    if (Type == BACnetWhoHasType.ObjectName && objectName != null) {
                        objectName.Dispose();
                    }
                }
                base.Dispose(disposing);
            }
        }

        #region "Properties"
        /// <summary>
        /// Restituisce la dimensione della struttura
        /// </summary>
        public override Int32 DataSize
        {
            get {
                return StructSize;
            }
        }

        /// <summary>
        /// Restituisce il filtro minimo sulle istanze
        /// </summary>
        public int FilterMin
        {
            get {
                return BACnetGetWhoHasInfoFilterMin(DataPtr);
            }
        }

        /// <summary>
        /// Restituisce il filtro massimo sulle istanze
        /// </summary>
        public int FilterMax
        {
            get {
                return BACnetGetWhoHasInfoFilterMax(DataPtr);
            }
        }

        /// <summary>
        /// Restituisce il tipo di richiesta
        /// </summary>
        public BACnetWhoHasType Type
        {
            get {
                return BACnetGetWhoHasInfoType(DataPtr);
            }
        }

        private IntPtr ObjectIDPtr
        {
            get {
                // The identifier address is only requested when the structure holds the object
                // form; otherwise InvalidOperationException.
                if (Type != BACnetWhoHasType.Object) {
                    throw new InvalidOperationException();
                }
                return BACnetGetWhoHasInfoIDPtr(DataPtr);
            }
        }

        /// <summary>
        /// Restituisce l'OBJECT_IDENTIFIER contenuto nella struttura
        /// </summary>
        public BACnetObjectID ObjectID
        {
            get {
                // The first read creates the wrapper. Later reads reassign its DataPtr to the
                // address reported now, so the same instance follows re-initialization through
                // InitObjectID, InitObjectName or CloneFrom.
                if (objectID == null)
                    objectID = new BACnetObjectID(ObjectIDPtr);
                else 
                    objectID.DataPtr = ObjectIDPtr;
                return objectID;
            }
        }


        private IntPtr ObjectNamePtr
        {
            get {
                // Unlike ObjectIDPtr, no Type check is made here; the native getter is called
                // whatever form the structure holds.
                return BACnetGetWhoHasInfoNamePtr(DataPtr);
            }
        }

        /// <summary>
        /// Restituisce l'object name contenuto nella struttura
        /// </summary>
        public BACnetString ObjectName
        {
            get {
                // Same lazy-create-then-repoint pattern as ObjectID, so callers get one
                // BACnetString instance for the lifetime of this wrapper.
                if (objectName == null)
                    objectName = new BACnetString(ObjectNamePtr);
                else
                    objectName.DataPtr = ObjectNamePtr;
                return objectName;
            }
        }
        #endregion

        #region "Methods"
        public void InitObjectID(BACnetObjectID objectID)
        {
            // Passes the identifier's native pointer; a 0 result from the library raises
            // BACnetAccessException.
            if (BACnetWhoHasInfo.BACnetInitWhoHasInfoID(DataPtr, objectID.DataPtr) == 0) {
                throw new BACnetAccessException();
            }
        }

        public void InitObjectName(BACnetString objectName)
        {
            if (BACnetWhoHasInfo.BACnetInitWhoHasInfoName(DataPtr, objectName.DataPtr) == 0) {
                throw new BACnetAccessException();
            }
        }
        
        /// <summary>
        /// Sets the instance range of the request. For example, SetFilter(10, 20) passes 10 and 20
        /// to the library, which are read back through FilterMin and FilterMax.
        /// </summary>
        public void SetFilter(int filterMin, int filterMax)
        {
            if (BACnetWhoHasInfo.BACnetSetWhoHasInfoFilter(DataPtr, filterMin, filterMax) == 0) {
                throw new BACnetAccessException();
            }
        }

        public void CloneFrom(BACnetWhoHasInfo srcInfo)
        {
            // Copies srcInfo's native content into this structure; cached child wrappers pick up
            // the new addresses on their next read.
            if (BACnetWhoHasInfo.BACnetCloneWhoHasInfo(DataPtr, srcInfo.DataPtr) == 0) {
                throw new BACnetAccessException();
            }
        }
        #endregion
    }
}
