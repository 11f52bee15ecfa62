/*
 * Wraps the 62-byte native action-command record, whose device and object identifiers, property
 * ID, array index, value, priority, post delay and two flags are reached only through bacaccess
 * calls on DataPtr. Init fills a record by duplicating the caller's value into fresh unmanaged
 * memory and letting the library set the object ID, property ID and value in one call. It then
 * adds the optional device ID, array index and delay, and the remaining fields, through property
 * setters. Optional parts are tested with presence calls, and a missing delay reads as null.
 * GetEntries packs many records into one contiguous block, and ToLannonexActionCommand turns a
 * record back into a LannonexActionCommand. Init, CloneFrom and the checked setters throw
 * BACnetAccessException when the library returns 0.
 */
using System;
using System.Runtime.InteropServices;

using BACnet.Types;

using Lannonex.Data;

namespace BACnet.Access
{
    public sealed class BACnetActionCommand : BACnetData
    {
        /// <summary>
        /// GetEntries steps through its shared block by this many bytes per record.
        /// </summary>
        public const int StructSize = 62;   // NB this is the size of the BACnet action-command C data
                                            // structure, not the C# class

        #region Private Variables

        private BACnetObjectID deviceId;
        /// <summary>
        /// Like the device-ID field above, this holds one wrapper that its getter re-points into
        /// the native record on every read.
        /// </summary>
        private BACnetObjectID objectId;
        /// <summary>
        /// Created on the first Value read and then kept; unlike the identifier wrappers, it is not
        /// re-pointed later.
        /// </summary>
        private BACnetPropContents value;    // do not confuse with Value in base BACnetData instance

        #endregion Private Variables

        #region DLL Imports

        /// <summary>
        /// Takes the object identifier and value as pointers and the property ID as its enum; 0
        /// means init failed.
        /// </summary>
        [DllImport(BACnetAccessAPI.AssemblyName,
                   EntryPoint = "BACnetInitActionCommand",
                   CallingConvention = BACnetAccessAPI.AssemblyCallingConvention)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern Byte BACnetInitActionCommand(IntPtr actionCommandPtr, IntPtr objectIdPtr,
                                                           BACnetPropertyID propertyId, IntPtr valuePtr);

        /// <summary>
        /// Returns 0 when no device identifier is set; IsDeviceIdPresent maps any other byte to
        /// true.
        /// </summary>
        [DllImport(BACnetAccessAPI.AssemblyName,
                   EntryPoint = "BACnetIsActionCommandDeviceIDPresent",
                   CallingConvention = BACnetAccessAPI.AssemblyCallingConvention)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern Byte BACnetIsActionCommandDeviceIDPresent(IntPtr actionCommandPtr);

        /// <summary>
        /// Address that the DeviceId wrapper points at; nothing is copied on the managed side.
        /// </summary>
        [DllImport(BACnetAccessAPI.AssemblyName,
                   EntryPoint = "BACnetGetActionCommandDeviceIDPtr",
                   CallingConvention = BACnetAccessAPI.AssemblyCallingConvention)]
        [return: MarshalAs(UnmanagedType.SysInt)]
        private static extern IntPtr BACnetGetActionCommandDeviceIDPtr(IntPtr actionCommandPtr);

        /// <summary>
        /// Used by Init to copy a caller's identifier into the record; 0 means the copy failed.
        /// </summary>
        [DllImport(BACnetAccessAPI.AssemblyName,
                   EntryPoint = "BACnetCopyActionCommandDeviceID",
                   CallingConvention = BACnetAccessAPI.AssemblyCallingConvention)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern Byte BACnetCopyActionCommandDeviceID(IntPtr actionCommandPtr, IntPtr deviceIdPtr);

        [DllImport(BACnetAccessAPI.AssemblyName,
                   EntryPoint = "BACnetRemoveActionCommandDeviceID",
                   CallingConvention = BACnetAccessAPI.AssemblyCallingConvention)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern Byte BACnetRemoveActionCommandDeviceID(IntPtr actionCommandPtr);

        [DllImport(BACnetAccessAPI.AssemblyName,
                   EntryPoint = "BACnetGetActionCommandObjectIDPtr",
                   CallingConvention = BACnetAccessAPI.AssemblyCallingConvention)]
        [return: MarshalAs(UnmanagedType.SysInt)]
        private static extern IntPtr BACnetGetActionCommandObjectIDPtr(IntPtr actionCommandPtr);

        [DllImport(BACnetAccessAPI.AssemblyName,
                   EntryPoint = "BACnetCopyActionCommandObjectID",
                   CallingConvention = BACnetAccessAPI.AssemblyCallingConvention)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern Byte BACnetCopyActionCommandObjectID(IntPtr actionCommandPtr, IntPtr objectIdPtr);

        [DllImport(BACnetAccessAPI.AssemblyName,
                   EntryPoint = "BACnetSetActionCommandPropID",
                   CallingConvention = BACnetAccessAPI.AssemblyCallingConvention)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern Byte BACnetSetActionCommandPropID(IntPtr actionCommandPtr, BACnetPropertyID propertyId);

        /// <summary>
        /// Returns the property ID directly as the enum type, with no status byte.
        /// </summary>
        [DllImport(BACnetAccessAPI.AssemblyName,
                   EntryPoint = "BACnetGetActionCommandPropID",
                   CallingConvention = BACnetAccessAPI.AssemblyCallingConvention)]
        private static extern BACnetPropertyID BACnetGetActionCommandPropID(IntPtr actionCommandPtr);

        /// <summary>
        /// Priority and index are passed as Int32, and both setters treat a 0 result as failure.
        /// </summary>
        [DllImport(BACnetAccessAPI.AssemblyName,
                   EntryPoint = "BACnetSetActionCommandIndex",
                   CallingConvention = BACnetAccessAPI.AssemblyCallingConvention)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern Byte BACnetSetActionCommandIndex(IntPtr actionCommandPtr, Int32 arrayIndex);

        [DllImport(BACnetAccessAPI.AssemblyName,
                   EntryPoint = "BACnetGetActionCommandIndex",
                   CallingConvention = BACnetAccessAPI.AssemblyCallingConvention)]
        [return: MarshalAs(UnmanagedType.I4)]
        private static extern Int32 BACnetGetActionCommandIndex(IntPtr actionCommandPtr);

        [DllImport(BACnetAccessAPI.AssemblyName,
                   EntryPoint = "BACnetCloneActionCommandValue",
                   CallingConvention = BACnetAccessAPI.AssemblyCallingConvention)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern Byte BACnetCloneActionCommandValue(IntPtr actionCommandPtr, IntPtr valuePtr);

        /// <summary>
        /// Address of the value contents that the Value wrapper is built on.
        /// </summary>
        [DllImport(BACnetAccessAPI.AssemblyName,
                   EntryPoint = "BACnetGetActionCommandValuePtr",
                   CallingConvention = BACnetAccessAPI.AssemblyCallingConvention)]
        [return: MarshalAs(UnmanagedType.SysInt)]
        private static extern IntPtr BACnetGetActionCommandValuePtr(IntPtr actionCommandPtr);

        [DllImport(BACnetAccessAPI.AssemblyName,
                   EntryPoint = "BACnetSetActionCommandPriority",
                   CallingConvention = BACnetAccessAPI.AssemblyCallingConvention)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern Byte BACnetSetActionCommandPriority(IntPtr actionCommandPtr, Int32 priority);

        [DllImport(BACnetAccessAPI.AssemblyName,
                   EntryPoint = "BACnetGetActionCommandPriority",
                   CallingConvention = BACnetAccessAPI.AssemblyCallingConvention)]
        [return: MarshalAs(UnmanagedType.I4)]
        private static extern Int32 BACnetGetActionCommandPriority(IntPtr actionCommandPtr);

        /// <summary>
        /// The delay presence, set, get and remove calls together back the nullable PostDelay
        /// property.
        /// </summary>
        [DllImport(BACnetAccessAPI.AssemblyName,
                   EntryPoint = "BACnetIsActionCommandDelayPresent",
                   CallingConvention = BACnetAccessAPI.AssemblyCallingConvention)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern Byte BACnetIsActionCommandDelayPresent(IntPtr actionCommandPtr);

        [DllImport(BACnetAccessAPI.AssemblyName,
                   EntryPoint = "BACnetSetActionCommandDelay",
                   CallingConvention = BACnetAccessAPI.AssemblyCallingConvention)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern Byte BACnetSetActionCommandDelay(IntPtr actionCommandPtr, UInt32 postDelay);

        [DllImport(BACnetAccessAPI.AssemblyName,
                   EntryPoint = "BACnetGetActionCommandDelay",
                   CallingConvention = BACnetAccessAPI.AssemblyCallingConvention)]
        [return: MarshalAs(UnmanagedType.U4)]
        private static extern UInt32 BACnetGetActionCommandDelay(IntPtr actionCommandPtr);

        /// <summary>
        /// Called when PostDelay is set to null, so absence is recorded by removal rather than by a
        /// sentinel number.
        /// </summary>
        [DllImport(BACnetAccessAPI.AssemblyName,
                   EntryPoint = "BACnetRemoveActionCommandDelay",
                   CallingConvention = BACnetAccessAPI.AssemblyCallingConvention)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern Byte BACnetRemoveActionCommandDelay(IntPtr actionCommandPtr);

        /// <summary>
        /// Flags cross as one byte: the setters send 1 or 0, and the getters treat any nonzero byte
        /// as true.
        /// </summary>
        [DllImport(BACnetAccessAPI.AssemblyName,
                   EntryPoint = "BACnetGetActionCommandQuitFlag",
                   CallingConvention = BACnetAccessAPI.AssemblyCallingConvention)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern Byte BACnetGetActionCommandQuitFlag(IntPtr actionCommandPtr);

        [DllImport(BACnetAccessAPI.AssemblyName,
                   EntryPoint = "BACnetSetActionCommandQuitFlag",
                   CallingConvention = BACnetAccessAPI.AssemblyCallingConvention)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern byte BACnetSetActionCommandQuitFlag(IntPtr actionCommandPtr, Byte quitOnFailure);

        [DllImport(BACnetAccessAPI.AssemblyName,
                   EntryPoint = "BACnetGetActionCommandWriteFlag",
                   CallingConvention = BACnetAccessAPI.AssemblyCallingConvention)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern Byte BACnetGetActionCommandWriteFlag(IntPtr actionCommandPtr);

        [DllImport(BACnetAccessAPI.AssemblyName,
                   EntryPoint = "BACnetSetActionCommandWriteFlag",
                   CallingConvention = BACnetAccessAPI.AssemblyCallingConvention)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern Byte BACnetSetActionCommandWriteFlag(IntPtr actionCommandPtr, Byte writeSuccessful);

        /// <summary>
        /// Used by CloneFrom; a 0 result becomes a BACnetAccessException.
        /// </summary>
        [DllImport(BACnetAccessAPI.AssemblyName,
                   EntryPoint = "BACnetCloneActionCommand",
                   CallingConvention = BACnetAccessAPI.AssemblyCallingConvention)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern Byte BACnetCloneActionCommand(IntPtr destActionCommandPtr, IntPtr srcActionCommandPtr);

        #endregion DLL Imports

        #region Constructors

        // creates and owns a new data buffer large enough for a new instance of BACnetActionCommand,
        // uninitialised

        public BACnetActionCommand()
            : base(StructSize, Flags.Nothing)
        {
        }

        // does NOT create nor own the data buffer pointed to by ptr, does not initialise it

        public BACnetActionCommand(IntPtr actionCommandPtr)
            : base(actionCommandPtr, Flags.Nothing)
        {
        }

        // does NOT create nor own the data buffer pointed to by ptr, initialised from a LannonexActionCommand

        public BACnetActionCommand(IntPtr actionCommandPtr, LannonexActionCommand actionCommand)
            : base(actionCommandPtr, Flags.Nothing)
        {
            // Runs the full Init against the caller's buffer, overwriting what it held; GetEntries
            // relies on this to fill each slot.
            this.Init(actionCommand);
        }

        // creates and owns a new data buffer large enough for a new instance of BACnetActionCommand,
        // initialised

        public BACnetActionCommand(BACnetObjectID deviceId, BACnetObjectID objectId, BACnetPropertyID propertyId,
                                   Int32? arrayIndex, BACnetPropContents value, Int32 priority, UInt32? postDelay,
                                   Boolean quitOnFailure, Boolean writeSuccessful)
            : base(StructSize, Flags.Nothing)
        {
            // Owning form: the new StructSize buffer is filled at once, so construction throws if
            // the library rejects any part.
            this.Init(deviceId, objectId, propertyId, arrayIndex, value, priority, postDelay, quitOnFailure,
                      writeSuccessful);
        }

        // creates and owns a new data buffer large enough for a new instance of BACnetActionCommand,
        // initialised from a LannonexActionCommand

        public BACnetActionCommand(LannonexActionCommand actionCommand)
            : base(StructSize, Flags.Nothing)
        {
            // Same conversion as the pointer form, but into a buffer this object allocated.
            this.Init(actionCommand);
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Frees the buffer reported by Value.BufferPtr only when OwnsBuffer is true, which Init
        /// sets after native initialisation succeeds; wrappers never initialised through Init skip
        /// the free. Once Disposed is set, the whole body is skipped.
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            if (!this.Disposed)
            {
                if (this.OwnsBuffer)
                {
                    Marshal.FreeHGlobal(this.Value.BufferPtr);
                }
                base.Dispose(disposing);
            }
        }

        // converts a Lannonex action-command list into a BACnetActionCommand array

        public static BACnetActionCommand[] GetEntries(
            LannonexArray<LannonexActionCommand> lannonexActionCommands)
        {
            // An empty list yields an empty array and allocates nothing.
            BACnetActionCommand[] bnActionCommands = new BACnetActionCommand[lannonexActionCommands.Count];
            if (lannonexActionCommands.Count > 0)
            {
                // One unmanaged block holds every record back to back. For 3 commands it is 186
                // bytes, with records at offsets 0, 62 and 124, and each wrapper is built over its
                // own slot and filled through Init.
                IntPtr ptr = Marshal.AllocHGlobal(StructSize * lannonexActionCommands.Count);
                for (Int32 i = 0; i < lannonexActionCommands.Count; i++)
                {
                    // Items is indexed in step with the output array, so entry i of the result
                    // wraps slot i of the block.
                    LannonexActionCommand lannonexActionCommand = lannonexActionCommands.Items[i];
                    bnActionCommands[i] = new BACnetActionCommand(ptr, lannonexActionCommand);
                    // IntPtr addition moves the pointer by StructSize bytes to the next slot.
                    ptr += StructSize;
                }
            }
            return bnActionCommands;
        }

        // initialises this BACnetActionCommand

        public void Init(BACnetObjectID deviceId, BACnetObjectID objectId, BACnetPropertyID propertyId,
                         Int32? arrayIndex, BACnetPropContents value, Int32 priority, UInt32? postDelay,
                         Boolean quitOnFailure, Boolean writeSuccessful)
        {
            // The caller's contents are first duplicated into a fresh unmanaged buffer of
            // value.BufferSize bytes, so native init is handed this duplicate rather than the
            // caller's object; the using block disposes the duplicate wrapper afterwards.
            using (BACnetPropContents dup = new BACnetPropContents(Marshal.AllocHGlobal(value.BufferSize),
                                                                   value.BufferSize))
            {
                // CopyFrom fills the duplicate before its DataPtr is handed to native code.
                dup.CopyFrom(value);
                // Object ID, property ID and value are set together by this one call; the optional
                // parts follow only after it succeeds.
                if (BACnetInitActionCommand(this.DataPtr, objectId.DataPtr, propertyId, dup.DataPtr) == 0)
                {
                    throw new BACnetAccessException();
                }
                // Set only after init succeeds; Dispose uses this flag to decide whether to free
                // the value buffer.
                this.OwnsBuffer = true;
            }
            // A null deviceId leaves the device identifier unset; otherwise it is copied in, and a
            // 0 result throws.
            if (deviceId != null)
            {
                if (BACnetCopyActionCommandDeviceID(this.DataPtr, deviceId.DataPtr) == 0)
                {
                    throw new BACnetAccessException();
                }
            }
            // Null and -1 both mean no array index, so nothing is written; for example, 3 is
            // written through ArrayIndex and -1 is skipped.
            if (arrayIndex.HasValue && (arrayIndex.Value != -1))
            {
                this.ArrayIndex = arrayIndex.Value;
            }
            // These four setters each call native code and throw on a 0 result; a null postDelay
            // removes any delay rather than storing 0.
            Priority = priority;
            this.PostDelay = postDelay;
            this.QuitOnFailure = quitOnFailure;
            this.WriteSuccessful = writeSuccessful;
        }

        // initialises this BACnetActionCommand from a LannonexActionCommand

        public void Init(LannonexActionCommand actionCommand)
        {
            // The device identifier is optional: it stays null, and so unset after Init, unless
            // the Lannonex command has one.
            BACnetObjectID deviceId = null;
            if (actionCommand.HasDeviceID)
            {
                // Converted into a new BACnetObjectID whose data the other Init copies into the
                // record.
                deviceId = new BACnetObjectID(actionCommand.DeviceId);
            }
            // The object identifier is required and is converted unconditionally.
            BACnetObjectID objectId = new BACnetObjectID(actionCommand.ObjectId);

            // BACnetStringType.Invalid is passed as the string-type argument of the conversion;
            // the resulting contents are copied again by the other Init before use.
            BACnetPropContents propValue = BACnetConvert.ToContents(actionCommand.PropertyValue,
                                                                    BACnetStringType.Invalid);

            this.Init(deviceId, objectId, actionCommand.PropertyId, actionCommand.PropertyArrayIndex, propValue,
                      actionCommand.Priority, actionCommand.PostDelay, actionCommand.QuitOnFailure,
                      actionCommand.WriteSuccessful);
        }

        // static convenience method to return a LannonexActionCommand populated from a BACnetActionCommand
        // already allocated/initialised at destinationPtr

        public static LannonexActionCommand ToLannonexActionCommand(IntPtr destinationPtr)
        {
            // Wraps the existing record with the non-owning pointer constructor and disposes the
            // wrapper once the Lannonex command is built.
            using (BACnetActionCommand actionCommand = new BACnetActionCommand(destinationPtr))
            {
                return actionCommand.ToLannonexActionCommand();
            }
        }

        // returns a LannonexActionCommand populated from this BACnetActionCommand, the value becomes a LannonexNull
        // if it cannot be converted

        public LannonexActionCommand ToLannonexActionCommand()
        {
            LannonexType propertyValue;
            // Index -1 is passed for the value conversion; if the conversion fails the result
            // carries a LannonexNull instead of throwing.
            if (!this.Value.TryGetLannonexValue(this.PropertyId, -1, out propertyValue))
            {
                propertyValue = new LannonexNull();
            }
            // The device identifier is included only when the presence test reports one, and is
            // null otherwise. PostDelay is null when no delay is present, and ArrayIndex is read
            // as stored.
            return new LannonexActionCommand((this.IsDeviceIdPresent ? new LannonexObjectIdentifier(this.DeviceId.Identifier)
                                                                : null),
                                        new LannonexObjectIdentifier(this.ObjectId.Identifier), this.PropertyId,
                                        this.ArrayIndex, propertyValue, this.Priority, this.PostDelay, 
                                        this.QuitOnFailure, this.WriteSuccessful);
        }

        private void CopyDeviceId(IntPtr pDeviceId)
        {
            if (BACnetCopyActionCommandDeviceID(this.DataPtr, pDeviceId) == 0)
            {
                throw new BACnetAccessException();
            }
        }

        private void CopyDeviceId(BACnetObjectID deviceId)
        {
            this.CopyDeviceId(deviceId.DataPtr);
        }

        private void CopyObjectId(IntPtr pObjectId)
        {
            if (BACnetCopyActionCommandObjectID(this.DataPtr, pObjectId) == 0)
            {
                throw new BACnetAccessException();
            }
        }

        private void CopyObjectId(BACnetObjectID objectId)
        {
            this.CopyObjectId(objectId.DataPtr);
        }

        private Boolean CloneValue(BACnetPropContents srcValue)
        {
            return (BACnetCloneActionCommandValue(this.DataPtr, srcValue.DataPtr) == 0 ? false : true);
        }

        // clones a source action-command structure in this instance

        public void CloneFrom(BACnetActionCommand srcActionCommand)
        {
            // Copies the whole source record into this one through the library; failure throws.
            if (BACnetCloneActionCommand(this.DataPtr, srcActionCommand.DataPtr) == 0)
            {
                throw new BACnetAccessException();
            }
        }

        #endregion Methods

        #region IBACnetData Members

        /// <summary>
        /// Reports the native structure size, matching the allocation made by the owning
        /// constructors.
        /// </summary>
        public override Int32 DataSize
        {
            get
            {
                return StructSize;
            }
        }

        #endregion IBACnetData Members

        #region Properties

        public Boolean IsDeviceIdPresent
        {
            get
            {
                // Any nonzero byte from the presence call counts as present.
                return (BACnetIsActionCommandDeviceIDPresent(this.DataPtr) == 0 ? false : true);
            }
        }

        private IntPtr DeviceIdPtr
        {
            get
            {
                return BACnetGetActionCommandDeviceIDPtr(this.DataPtr);
            }
        }

        /// <summary>
        /// One cached wrapper, re-pointed at the native address on every read so that it follows
        /// the current DataPtr; earlier references returned by this getter move with it.
        /// </summary>
        public BACnetObjectID DeviceId
        {
            get
            {
                if (this.deviceId == null)
                {
                    this.deviceId = new BACnetObjectID(this.DeviceIdPtr);
                }
                else
                {
                    this.deviceId.DataPtr = this.DeviceIdPtr;
                }
                return this.deviceId;
            }
        }

        private IntPtr ObjectIdPtr
        {
            get
            {
                return BACnetGetActionCommandObjectIDPtr(this.DataPtr);
            }
        }

        /// <summary>
        /// Same caching as DeviceId: the wrapper is reused and re-pointed each time.
        /// </summary>
        public BACnetObjectID ObjectId
        {
            get
            {
                if (this.objectId == null)
                {
                    this.objectId = new BACnetObjectID(this.ObjectIdPtr);
                }
                else
                {
                    this.objectId.DataPtr = this.ObjectIdPtr;
                }
                return this.objectId;
            }
        }

        private IntPtr ValuePtr
        {
            get
            {
                return BACnetGetActionCommandValuePtr(this.DataPtr);
            }
        }

        public BACnetPropContents Value
        {
            get
            {
                // Built from the value pointer at the first read and returned unchanged
                // afterwards; Dispose reads its BufferPtr to decide what to free.
                if (this.value == null)
                {
                    this.value = new BACnetPropContents(this.ValuePtr);
                }
                return this.value;
            }
        }

        public BACnetPropertyID PropertyId
        {
            get
            {
                return BACnetGetActionCommandPropID(this.DataPtr);
            }
            set
            {
                // A 0 result throws, as with the other checked setters here.
                if (BACnetSetActionCommandPropID(this.DataPtr, value) == 0)
                {
                    throw new BACnetAccessException();
                }
            }
        }

        /// <summary>
        /// Passed to and from native code as a plain Int32; the setter throws when the library
        /// returns 0.
        /// </summary>
        public Int32 Priority
        {
            get
            {
                return BACnetGetActionCommandPriority(this.DataPtr);
            }
            set
            {
                if (BACnetSetActionCommandPriority(this.DataPtr, value) == 0)
                {
                    throw new BACnetAccessException();
                }
            }
        }

        /// <summary>
        /// Asked afresh on each call; the PostDelay getter depends on it.
        /// </summary>
        public Boolean IsPostDelayPresent
        {
            get
            {
                return (BACnetIsActionCommandDelayPresent(this.DataPtr) == 0 ? false : true);
            }
        }

        /// <summary>
        /// An absent delay reads as null rather than 0. Setting null removes the delay, while any
        /// number, including 0, goes to the set call.
        /// </summary>
        public UInt32? PostDelay
        {
            get
            {
                if (this.IsPostDelayPresent)
                {
                    return BACnetGetActionCommandDelay(this.DataPtr);
                }
                return null;
            }
            set
            {
                if (value.HasValue)
                {
                    if (BACnetSetActionCommandDelay(this.DataPtr, value.Value) == 0)
                    {
                        throw new BACnetAccessException();
                    }
                }
                else
                {
                    if (BACnetRemoveActionCommandDelay(this.DataPtr) == 0)
                    {
                        throw new BACnetAccessException();
                    }
                }
            }
        }

        /// <summary>
        /// The getter maps any nonzero byte to true; the setter sends 1 or 0 and throws if the
        /// library returns 0.
        /// </summary>
        public Boolean QuitOnFailure
        {
            get
            {
                return (BACnetGetActionCommandQuitFlag(this.DataPtr) == 0 ? false : true);
            }
            set
            {
                if (BACnetSetActionCommandQuitFlag(this.DataPtr, (value ? (Byte)1 : (Byte)0)) == 0)
                {
                    throw new BACnetAccessException();
                }
            }
        }

        /// <summary>
        /// Same byte mapping and failure rule as QuitOnFailure.
        /// </summary>
        public Boolean WriteSuccessful
        {
            get
            {
                return (BACnetGetActionCommandWriteFlag(this.DataPtr) == 0 ? false : true);
            }
            set
            {
                if (BACnetSetActionCommandWriteFlag(this.DataPtr, (value ? (Byte)1 : (Byte)0)) == 0)
                {
                    throw new BACnetAccessException();
                }
            }
        }

        /// <summary>
        /// Read straight from the record with no presence test; Init writes it only when a real
        /// index was given.
        /// </summary>
        public Int32 ArrayIndex
        {
            get
            {
                return BACnetGetActionCommandIndex(this.DataPtr);
            }
            set
            {
                if (BACnetSetActionCommandIndex(this.DataPtr, value) == 0)
                {
                    throw new BACnetAccessException();
                }
            }
        }

        #endregion Properties
    }
}
