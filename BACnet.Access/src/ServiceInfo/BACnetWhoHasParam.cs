/*
 * Wraps a native Who-Has parameter structure holding either an object identifier or an object
 * name, with no instance filter, in the same pattern as BACnetWhoHasInfo. The Init methods write
 * through DataPtr and turn a 0 result into BACnetAccessException. Type, read from native memory,
 * gates both pointer getters, which throw InvalidCastException on a mismatch. ObjectID and
 * ObjectName each reuse one cached wrapper and repoint it on every read.
 */
using System;
using System.Runtime.InteropServices;
using BACnet.Types;

namespace BACnet.Access.ServiceInfo
{
    public sealed class BACnetWhoHasParam : BACnetData
    {
        /// <summary>
        /// Size passed to the base and reported by DataSize; it must match the native parameter
        /// structure.
        /// </summary>
        public const int StructSize = 18;

        /// <summary>
        /// Cached child wrappers, created on the first property read; unlike in BACnetWhoHasInfo,
        /// Dispose does not dispose them.
        /// </summary>
        private BACnetObjectID objectID;
        private BACnetString objectName;

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern byte BACnetInitWhoHasParamID(IntPtr whoHasParamPtr, IntPtr objIDPtr);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern byte BACnetInitWhoHasParamName(IntPtr whoHasParamPtr, IntPtr objNamePtr);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern BACnetWhoHasType BACnetGetWhoHasParamType(IntPtr whoHasParamPtr);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return:MarshalAs(UnmanagedType.SysInt)]
        private static extern IntPtr BACnetGetWhoHasParamIDPtr(IntPtr whoHasParamPtr);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return:MarshalAs(UnmanagedType.SysInt)]
        private static extern IntPtr BACnetGetWhoHasParamNamePtr(IntPtr whoHasParamPtr);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern byte BACnetCopyWhoHasParam(IntPtr destParamPtr, IntPtr srcParamPtr);

        public BACnetWhoHasParam() : base(StructSize, BACnetData.Flags.Nothing) { }

        /// <summary>
        /// Hands the base an existing pointer; nothing is initialized.
        /// </summary>
        public BACnetWhoHasParam(IntPtr whoHasParamPtr) 
            : base(whoHasParamPtr, BACnetData.Flags.Nothing) { }

        public BACnetWhoHasParam(BACnetString objName)
            : base(StructSize, BACnetData.Flags.Nothing)
        {
            InitObjectName(objName);
        }

        public BACnetWhoHasParam(BACnetObjectID objID)
            : base(StructSize, BACnetData.Flags.Nothing)
        {
            InitObjectID(objID);
        }

        /// <summary>
        /// When this instance owns its buffer and holds the name form, the name's native address is
        /// freed with Marshal.FreeHGlobal. This runs before base.Dispose because reading Type and
        /// ObjectNamePtr goes through DataPtr.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!Disposed) {
                if (OwnsBuffer && Type == BACnetWhoHasType.ObjectName) {
                    Marshal.FreeHGlobal(ObjectNamePtr);
                }
                base.Dispose(disposing);
            }
        }

        #region "Methods"
        /// <summary>
        /// Stores the identifier form; a 0 return from the library raises BACnetAccessException.
        /// </summary>
        public void InitObjectID(BACnetObjectID objID)
        {
            if (BACnetWhoHasParam.BACnetInitWhoHasParamID(DataPtr, objID.DataPtr) == 0) {
                throw new BACnetAccessException();
            }
        }

        public void InitObjectName(BACnetString objName)
        {
            if (BACnetWhoHasParam.BACnetInitWhoHasParamName(DataPtr, objName.DataPtr) == 0) {
                throw new BACnetAccessException();
            }

        }

        #endregion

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

        public BACnetWhoHasType Type
        {
            get {
                return BACnetGetWhoHasParamType(DataPtr);
            }
        }

        private IntPtr ObjectIDPtr
        {
            get {
                // Reading ObjectID on a structure in name form fails here with
                // InvalidCastException instead of asking the library for an identifier address.
                if (Type != BACnetWhoHasType.Object) {
                    throw new InvalidCastException();
                }
                return BACnetGetWhoHasParamIDPtr(DataPtr);
            }
        }

        public BACnetObjectID ObjectID
        {
            get {
                // The first read creates the wrapper; later reads repoint it to the address
                // reported now.
                if (objectID == null)
                    objectID = new BACnetObjectID(ObjectIDPtr);
                else
                    objectID.DataPtr = ObjectIDPtr;
                return objectID;
            }
        }

        /// <summary>
        /// Public, unlike ObjectIDPtr, but checked against Type the same way; Dispose also uses it
        /// to find the block it frees.
        /// </summary>
        public IntPtr ObjectNamePtr
        {
            get {
                if (Type != BACnetWhoHasType.ObjectName) {
                    throw new InvalidCastException();
                }

                return BACnetGetWhoHasParamNamePtr(DataPtr);
            }
        }

        public BACnetString ObjectName
        {
            get {
                // Same lazy-create-then-repoint pattern as ObjectID; throws InvalidCastException
                // through ObjectNamePtr when the structure holds an identifier.
                if (objectName == null)
                    objectName = new BACnetString(ObjectNamePtr);
                else
                    objectName.DataPtr = ObjectNamePtr;
                return objectName;
            }
        }
        #endregion
    }
}
