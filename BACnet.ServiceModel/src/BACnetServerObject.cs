/*
 * Wraps one server-side BACnet object that the native API knows by an opaque handle, and reads and
 * writes its properties through that handle. One constructor starts from a handle and asks the API
 * for the device instance number and object identifier. The other starts from those two values and
 * asks the API for the handle. Each typed getter or setter builds a BACnetPropContents buffer
 * sized for its value and passes its pointer to the store or retrieve call with index -1. Any
 * status other than BACNET_STATUS_OK becomes a BACnetOperationException.
 */
using System;
using System.Runtime.InteropServices;
using BACnet.Access;
using BACnet.Types;

namespace BACnet.ServiceModel
{
    public class BACnetServerObject
    {
        public static IntPtr InvalidHandle = IntPtr.Zero;
        public BACnetServerObject(IntPtr objectHandle)
        {
            // A zero handle is rejected before any native call, so an object built this way never
            // holds InvalidHandle.
            if(objectHandle == BACnetServerObject.InvalidHandle)
            {
                throw new ArgumentException();
            }
            Handle = objectHandle;
            // Four unmanaged bytes receive the device instance number from the native call. The
            // finally block frees them even when a bad status throws.
            IntPtr deviceInstanceNoPtr = Marshal.AllocHGlobal(sizeof(int));
            try
            {
                ObjectID = new BACnetObjectID();
                // The native call fills the new ObjectID in place through its DataPtr, so ObjectID
                // must be created before the call.
                BACnetStatus status = BACnetServerAPI.BACnetGetObjectIdentifierFromHandle(Handle, deviceInstanceNoPtr, ObjectID.DataPtr);
                if(status != BACnetStatus.BACNET_STATUS_OK)
                {
                    throw new BACnetOperationException(status);
                }
                DeviceInstanceNumber = Marshal.ReadInt32(deviceInstanceNoPtr);
            }
            finally
            {
                Marshal.FreeHGlobal(deviceInstanceNoPtr);
            }
        }
        public BACnetServerObject(int deviceInstanceNumber, BACnetObjectID objectID)
        {
            DeviceInstanceNumber = deviceInstanceNumber;
            ObjectID = objectID;
            // A temporary copy of the identifier supplies the native pointer for the lookup and is
            // disposed as soon as the handle is returned.
            using(BACnetObjectID objIdData = new BACnetObjectID(objectID))
            {
                Handle = BACnetServerAPI.BACnetGetObjectHandle(deviceInstanceNumber, objIdData.DataPtr);
            }
        }
        public int DeviceInstanceNumber { get; private set; }
        public BACnetObjectID ObjectID { get; private set; }
        public IntPtr Handle { get; private set; }
        /// <summary>
        /// The index is passed through unchanged. Every typed helper in this class passes -1.
        /// </summary>
        public void StorePropertyInstance(BACnetPropertyID propertyID, int index, BACnetPropContents value)
        {
            BACnetStatus status = BACnetServerAPI.BACnetStorePropertyInstanceByHandle(Handle, propertyID, index, value.DataPtr);
            if(status != BACnetStatus.BACNET_STATUS_OK)
            {
                throw new BACnetOperationException(string.Format("failed to store property instance '{0}' of object {1}", propertyID, ObjectID), status);
            }
        }
        public void RetrievePropertyInstance(BACnetPropertyID propertyID, int index, BACnetPropContents contents)
        {
            BACnetStatus status = BACnetServerAPI.BACnetRetrievePropertyInstanceByHandle(Handle, propertyID, index, contents.DataPtr);
            if(status != BACnetStatus.BACNET_STATUS_OK)
            {
                throw new BACnetOperationException(string.Format("failed to retrieve property instance '{0}' of object {1}", propertyID, ObjectID), status);
            }
        }
        public void SetPropUnsigned(BACnetPropertyID propID, uint value)
        {
            // The buffer is sized for exactly one uint. UnsignedValue is set on it before the
            // store call reads it.
            using (BACnetPropContents contents = new BACnetPropContents(IntPtr.Zero, sizeof(uint)))
            {
                contents.UnsignedValue = value;
                StorePropertyInstance(propID, -1, contents);
            }
        }

        public uint GetPropUnsigned(BACnetPropertyID propertyID)
        {
            using (BACnetPropContents contents = new BACnetPropContents(IntPtr.Zero, sizeof(uint)))
            {
                RetrievePropertyInstance(propertyID, -1, contents);
                return contents.UnsignedValue;
            }
        }

        /// <summary>
        /// retrieve a character string property
        /// </summary>
        public string GetPropCharString(BACnetPropertyID propertyID)
        {
            // The retrieved string is read out of a 513-byte buffer by wrapping its BufferPtr in a
            // BACnetString.
            using (BACnetPropContents contents = new BACnetPropContents(IntPtr.Zero, 513))
            {
                RetrievePropertyInstance(propertyID, -1, contents);
                using (BACnetString s = new BACnetString(contents.BufferPtr))
                {
                    return s.GetString();
                }
            }
        }

        /// <summary>
        /// This is static, so one encoding is shared by every instance and applies to all later
        /// SetPropCharString calls.
        /// </summary>
        public static BACnetStringType CharStrEncoding { get; set; }

        /// <summary>
        /// Dot-Net String is stored converted to CharStrEncoding
        /// </summary>
        public void SetPropCharString(BACnetPropertyID propertyID, string s)
        {
            // The .NET string is converted to a BACnetString in CharStrEncoding before it is
            // stored.
            using (BACnetPropContents contents = new BACnetPropContents(new BACnetString(s, CharStrEncoding)))
            {
                StorePropertyInstance(propertyID, -1, contents);
            }
        }

        public void SetPropEnum(BACnetPropertyID propertyID, int value)
        {
            using (BACnetPropContents contents = new BACnetPropContents(IntPtr.Zero, sizeof(int)))
            {
                contents.EnumValue = value;
                StorePropertyInstance(propertyID, -1, contents);
            }
        }

        public int GetPropEnum(BACnetPropertyID propertyID)
        {
            using (BACnetPropContents contents = new BACnetPropContents(IntPtr.Zero, sizeof(int)))
            {
                RetrievePropertyInstance(propertyID, -1, contents);
                return contents.EnumValue;
            }
        }

        public void SetPropCallbackAttachment(BACnetPropertyID propertyID, bool enableWriteCallback, bool enableReadCallback)
        {
            // The two flags are converted to the native boolean form with BACnetBoolean.ToBoolean
            // before the call.
            BACnetStatus status = BACnetServerAPI.BACnetSetPropertyCallbackAttachmentByHandle(
                   Handle,
                   propertyID,
                   BACnetBoolean.ToBoolean(enableWriteCallback),
                   BACnetBoolean.ToBoolean(enableReadCallback)
            );
            if(status != BACnetStatus.BACNET_STATUS_OK)
            {
                throw new BACnetOperationException(status);
            }
        }

        public void GetPropCallbackAttachment(BACnetPropertyID propertyID, out bool enableWriteCallback, out bool enableReadCallback)
        {
            // Two unmanaged bytes are allocated: offset 0 receives the write-callback flag and
            // offset 1 the read-callback flag.
            IntPtr result = Marshal.AllocHGlobal(2);
            // The returned status is checked before the flags are read from the two bytes.
            BACnetStatus status = BACnetServerAPI.BACnetGetPropertyCallbackAttachmentByHandle(
                   this.Handle,
                   propertyID,
                   result,
                   result + 1
                );
            if(status != BACnetStatus.BACNET_STATUS_OK)
            {
                // There is no finally block here, so the buffer is freed explicitly before
                // throwing.
                Marshal.FreeHGlobal(result);
                throw new BACnetOperationException(status);
            }
            // Each byte is turned back into a bool through BACnetBoolean.FromBoolean before the
            // buffer is released.
            enableWriteCallback = BACnetBoolean.FromBoolean(Marshal.ReadByte(result, 0));
            enableReadCallback = BACnetBoolean.FromBoolean(Marshal.ReadByte(result, 1));
            Marshal.FreeHGlobal(result);
        }
    }
}
