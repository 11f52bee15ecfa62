using System;
using System.Runtime.InteropServices;
using BACnet.Types;
using Lannonex.Data;
using Lannonex.Data.ServiceInfo;

namespace BACnet.Access.ServiceInfo
{
    /// <summary>
    /// 
    /// <para>This object contains the result of a read property operation 
    /// with the object references and values.</para>
    /// 
    /// </summary>
    public sealed class BACnetPropertyAccessResult : BACnetData
    {
        #region STRUCTURE_SIZE..................................................

        /// <summary>
        /// The size in memory of the BACnet property access result 
        /// (50 Bytes).
        /// </summary>
        public const int StructSize = 50;

        #endregion

        #region FIELDS_&_PROPERTIES.............................................

        /// <summary>
        /// Backing field for <see cref="BACnetPropertyAccessResult.ObjectID"/>.
        /// </summary>
        private BACnetObjectID objectID;

        /// <summary>
        /// Backing field for <see cref="BACnetPropertyAccessResult.Device"/>.
        /// </summary>
        private BACnetObjectID deviceID;

        /// <summary>
        /// Backing field for <see cref="BACnetPropertyAccessResult.Value"/>.
        /// </summary>
        private BACnetPropContents value;

        /// <summary>
        /// Backing field for <see cref="BACnetPropertyAccessResult.Error"/>.
        /// </summary>
        private BACnetErrorType error;

        #endregion

        #region Methods (imports)

        /// <summary>
        /// Gets a pointer to the BACnetObjectID.
        /// </summary>
        /// <param name="pResult">
        /// The address of the read property result.
        /// </param>
        /// 
        /// <returns>The address of object's BACnet value 
        /// <see cref="BACnetObjectID"/> in memory.</returns>
        [DllImport("bacaccess.dll", 
            CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.SysInt)]
        private static extern IntPtr BACnetGetPropertyAccessResultObjectIDPtr(
                                        IntPtr pResult);

        /// <summary>
        /// Gets the BACnet property identifier.
        /// </summary>
        /// 
        /// <param name="pResult">
        /// The address of the read property result.
        /// </param>
        /// 
        /// <returns>The BACnet property identifier.</returns>
        /// 
        /// <seealso cref="BACnetPropertyID"/>
        [DllImport("bacaccess.dll", 
            CallingConvention = CallingConvention.StdCall)]
        public extern static
        BACnetPropertyID BACnetGetPropertyAccessResultID(IntPtr pResult);

        /// <summary>
        /// Gets the BACnet array index.
        /// </summary>
        /// 
        /// <param name="pResult">
        /// The address of the read property result.
        /// </param>
        ///
        /// <returns>
        /// The index of the property:
        /// <list type="bullet">
        /// <item><description>If the result of the operation is an item 
        /// of the array the index of the element in the array.
        /// </description></item>
        /// <item><description>If the result is the whole array (useful for 
        /// detecting empty array objects) it must return -1.
        /// </description></item>
        /// <item><description>If the result is the size of the array it 
        /// must return 0.
        /// </description></item>
        /// </list>
        /// </returns>
        [DllImport("bacaccess.dll", 
            CallingConvention = CallingConvention.StdCall)]
        public extern static
        int BACnetGetPropertyAccessResultIndex(IntPtr pResult);

        /// <summary>
        /// This returns non-zero when the result carries a device identifier. Device reads through
        /// DevicePtr only when this is true.
        /// </summary>
        [DllImport("bacaccess.dll", 
            CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern byte BACnetIsPropertyAccessResultDevPresent(
                                        IntPtr pResult);

        /// <summary>
        /// Gets a pointer to the BACnet device identifier.
        /// </summary>
        /// <param name="pResult">
        /// The address of the read property result.
        /// </param>
        /// 
        /// <returns>The address of device's ID <see cref="BACnetObjectID"/> 
        /// in memory.</returns>
        [DllImport("bacaccess.dll", 
            CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.SysInt)]
        private static extern IntPtr BACnetGetPropertyAccessResultDevPtr(
                                        IntPtr pResult);

        /// <summary>
        /// Gets the result's status bit.
        /// </summary>
        /// 
        /// <param name="pResult">
        /// The address of the read property result.
        /// </param>
        /// 
        /// <returns>True: Data. False: Error.
        /// </returns>
        [DllImport("bacaccess.dll", 
            CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        public extern static
        byte BACnetGetPropertyAccessResultStatus(IntPtr pResult);

        /// <summary>
        /// Gets a pointer to the BACnetPropValue.
        /// </summary>
        /// <param name="pResult">
        /// The address of the read property access result.
        /// </param>
        /// 
        /// <returns>The address of the object's BACnet value 
        /// <see cref="BACnetPropContents"/> in memory.</returns>
        [DllImport("bacaccess.dll", 
            CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.SysInt)]
        public extern static
        IntPtr BACnetGetPropertyAccessResultValuePtr(IntPtr pResult);

        /// <summary>
        /// Gets a pointer to the BACnetValueError.
        /// </summary>
        /// <param name="pResult">
        /// The address of the read property access result.
        /// </param>
        /// 
        /// <returns>The address of the error's information 
        /// <see cref="BACnetErrorType"/> in memory.</returns>
        [DllImport("bacaccess.dll", 
            CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.SysInt)]
        public extern static
        IntPtr BACnetGetPropertyAccessResultErrPtr(IntPtr pResult);

        /// <summary>
        /// Copies the contents of the second parameter into the first. If any
        /// object of the structure has non-null memory then it is cleaned up.
        /// </summary>
        /// <param name="pDestResult">The address of the destination result.
        /// </param>
        /// <param name="pSrcResult">The address of the source result.</param>
        /// <returns>True if the operation was successful.</returns>
        [DllImport("bacaccess.dll", 
            CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        public extern static
        byte BACnetCopyPropertyAccessResult(IntPtr pDestResult,
                                            IntPtr pSrcResult);

        #endregion

        #region CONSTRUCTOR.....................................................

        /// <summary>
        /// Creates a new instance of <see cref="BACnetPropertyAccessResult"/>.
        /// </summary>
        /// 
        /// <seealso cref="BACnetPropertyAccessResult.StructSize"/>
        /// <seealso cref="BACnetData.BACnetData(Int32, Flags)"/>
        public BACnetPropertyAccessResult() : base(
                BACnetPropertyAccessResult.StructSize,
                BACnetData.Flags.Nothing)
        {
            // Do nothing.
        }

        /// <summary>
        /// Creates a new instance of <see cref="BACnetPropertyAccessResult"/>.
        /// </summary>
        /// <param name="propertyAccessResultPtr">
        /// The address of the result.
        /// </param>
        /// 
        /// <seealso cref="BACnetPropertyAccessResult.StructSize"/>
        /// <seealso cref="BACnetData.BACnetData(Int32, Flags)"/>
        public BACnetPropertyAccessResult(IntPtr propertyAccessResultPtr)
            : base(propertyAccessResultPtr, BACnetData.Flags.Nothing)
        {
            // Do nothing.
        }

        /// <summary>
        /// Creates a new instance of <see cref="BACnetPropertyAccessResult"/>.
        /// </summary>
        /// <param name="srcPropertyAccessResult">The address of a property 
        /// access result result with the data to be copied.</param>
        ///
        /// <seealso cref="BACnetData.BACnetData(Int32, Flags)"/>
        /// <seealso cref="BACnetPropertyAccessResult.StructSize"/>
        /// <seealso cref="BACnetPropertyAccessResult.CopyFrom(
        ///                                             BACnetPropertyAccessResult)"/>
        public BACnetPropertyAccessResult(
                BACnetPropertyAccessResult srcPropertyAccessResult) : 
                base(BACnetPropertyAccessResult.StructSize, 
                        BACnetData.Flags.Nothing)
        {
            // The new object owns a fresh 50-byte block, and the native copy fills it from the
            // source. A copy failure throws out of the constructor.
            this.CopyFrom(srcPropertyAccessResult);
        }

        #endregion

        #region METHODS.........................................................

        /// <summary>
        /// Converts the native input into a <see cref="LannonexPropertyAccessResult"/>.
        /// </summary>
        /// <param name="propertyAccessResultPtr">
        /// The address of the member's property result.
        /// </param>
        /// 
        /// <returns>The equivalent <see cref="LannonexPropertyAccessResult"/>.
        /// </returns>
        /// 
        /// <seealso cref="BACnetPropertyAccessResult.BACnetPropertyAccessResult(IntPtr)"/>
        /// <seealso cref="BACnetPropertyAccessResult.ToLannonexPropertyAccessResult()"/>
        public static LannonexPropertyAccessResult ToLannonexPropertyAccessResult(
                IntPtr propertyAccessResultPtr)
        {
            // The wrapper is disposed before returning. That is only sound because the conversion
            // below produces managed objects that keep no pointer into this native result.
            using (var res = 
                new BACnetPropertyAccessResult(propertyAccessResultPtr))
            {
                return res.ToLannonexPropertyAccessResult();
            }
        }

        /// <summary>
        /// Converts the native input into a <see cref="LannonexPropertyAccessResult"/>.
        /// </summary>
        /// 
        /// <returns>The equivalent <see cref="LannonexPropertyAccessResult"/> for 
        /// the current result.</returns>
        ///
        /// <seealso cref="LannonexPropertyAccessResult"/>
        /// <seealso cref="LannonexObjectIdentifier"/>
        /// <seealso cref="LannonexNotImplemented"/>
        public LannonexPropertyAccessResult ToLannonexPropertyAccessResult()
        {
            // The object identifier is always converted. Only the device and the value-or-error
            // parts depend on native flags.
            var objectIDLannonex = new LannonexObjectIdentifier(this.ObjectID.Identifier);

            LannonexObjectIdentifier deviceIDLannonex;

            // Device throws InvalidOperationException when the identifier is absent, so presence
            // is checked first and null is passed instead.
            if (this.IsDevicePresent)
            {
                deviceIDLannonex = new LannonexObjectIdentifier(this.Device.Identifier);
            }
            else
            {
                deviceIDLannonex = null;
            }

            // The status selects which native member is meaningful: true means the value is
            // present, and false means the error is present. Reading the other member would decode
            // data that does not belong to this result.
            if (this.Status)
            {
                LannonexType valueLannonex = null;

                // PropertyID and Index are passed in because the same native contents decode
                // differently depending on the property and the array position. For example, an
                // index of 0 refers to the array size and an index of -1 refers to the whole
                // array.
                if (!this.Value
                         .TryGetLannonexValue(
                            this.PropertyID,
                            this.Index,
                            out valueLannonex))
                {
                    // A value that cannot be converted still yields a result, using a placeholder
                    // type, so that one unsupported property does not make the whole conversion
                    // throw.
                    valueLannonex = new LannonexNotImplemented();
                }

                return new LannonexPropertyAccessResult(
                            objectIDLannonex,
                            this.PropertyID,
                            this.Index,
                            deviceIDLannonex,
                            valueLannonex);
            }

            // For the error branch, the property identifier and index are still reported so the
            // caller can tell which reference failed.
            return new LannonexPropertyAccessResult(
                            objectIDLannonex,
                            this.PropertyID,
                            this.Index,
                            deviceIDLannonex,
                            this.Error.ToLannonexErrorType());
        }

        /// <summary>
        /// Copies the contents of the SrcResult parameter into this object.
        /// </summary>
        ///
        /// <param name="srcItem">The object with the original data to be
        /// copied.</param>
        ///
        /// <exception cref="BACnetAccessException">
        /// An error occurred while copying the member.
        /// </exception>
        /// 
        /// <seealso cref="BACnetAccessException"/>
        /// <seealso cref="BACnetPropertyAccessResult.BACnetCopyPropertyAccessResult(
        ///                                             IntPtr, IntPtr)"/>
        public void CopyFrom(BACnetPropertyAccessResult srcItem)
        {
            // The native routine releases memory already held by the destination before copying
            // into it. A return of zero means the copy failed, and the destination may then be
            // left partly changed.
            if (BACnetCopyPropertyAccessResult(this.DataPtr,
                                               srcItem.DataPtr) == 0)
            {
                throw new BACnetAccessException();
            }
        }

        #endregion

        #region PROPERTIES.....................................................

        /// <summary>
        /// The data type of the object.
        /// <para>Value: BACnetDataType::BAC_ST_ERROR</para>
        /// </summary>
        public override BACnetDataType DataType
        {
            get
            {
                return BACnetDataType.BAC_ST_ERROR;
            }
        }

        /// <summary>
        /// The size of the object in memory.
        /// </summary>
        public override int DataSize
        {
            get
            {
                return BACnetPropertyAccessResult.StructSize;
            }
        }

        /// <summary>
        /// Gets a pointer to the BACnetObjectID.
        /// </summary>
        private IntPtr ObjectIDPtr
        {
            get
            {
                return BACnetGetPropertyAccessResultObjectIDPtr(this.DataPtr);
            }
        }

        /// <summary>
        /// Gets access to a copy of the BACnet object identifier in the 
        /// result.
        /// </summary>
        /// 
        /// <seealso cref="BACnetPropertyAccessResult.ObjectIDPtr"/>
        /// <seealso cref="BACnetObjectID.DataPtr"/>
        public BACnetObjectID ObjectID
        {
            get
            {
                if (this.objectID == null)
                {
                    this.objectID = new BACnetObjectID(this.ObjectIDPtr);
                }
                else
                {
                    // Each access asks native code for the member address again and re-points the
                    // cached wrapper, because the native layout owns that address and it may move
                    // after a copy.
                    this.objectID.DataPtr = this.ObjectIDPtr;
                }

                return this.objectID;
            }
        }

        /// <summary>
        /// Gets a pointer to the device's BACnetObjectID.
        /// </summary>
        public IntPtr DevicePtr
        {
            get
            {
                return BACnetGetPropertyAccessResultDevPtr(this.DataPtr);
            }
        }

        /// <summary>
        /// Gets access to a copy of the BACnet device identifier in the 
        /// result.
        /// </summary>
        ///
        /// <exception cref="InvalidOperationException">
        /// The result does not contain a device identifier.
        /// </exception>
        /// 
        /// <seealso cref="BACnetPropertyAccessResult.IsDevicePresent"/>
        /// <seealso cref="BACnetPropertyAccessResult.DevicePtr"/>
        /// <seealso cref="BACnetObjectID.DataPtr"/>
        public BACnetObjectID Device
        {
            get
            {
                // The presence check runs on every access, because the flag lives in native memory
                // and can change after CopyFrom.
                if (!this.IsDevicePresent)
                {
                    throw new InvalidOperationException();
                }

                if (this.deviceID == null)
                {
                    this.deviceID = new BACnetObjectID(this.DevicePtr);
                }
                else
                {
                    // The cached wrapper is re-pointed to the current native address rather than
                    // rebuilt.
                    this.deviceID.DataPtr = this.DevicePtr;
                }

                return this.deviceID;
            }
        }

        /// <summary>
        /// Gets a pointer to the BACnetValue inside the result.
        /// </summary>
        public IntPtr ValuePtr
        {
            get
            {
                return BACnetGetPropertyAccessResultValuePtr(this.DataPtr);
            }
        }

        /// <summary>
        /// Gets access to a copy of the BACnetValue in the result.
        /// </summary>
        /// 
        /// <seealso cref="BACnetPropertyAccessResult.Status"/>
        /// <seealso cref="BACnetPropertyAccessResult.ValuePtr"/>
        /// <seealso cref="BACnetPropContents.DataPtr"/>
        public BACnetPropContents Value
        {
            get
            {
                if (this.value == null)
                {
                    // The wrapper only views the native memory. It is valid while this result is
                    // alive, and its contents are meaningful only when Status is true.
                    this.value = new BACnetPropContents(this.ValuePtr);
                }
                else
                {
                    // The wrapper is re-pointed on each access for the same reason as ObjectID:
                    // the member address comes from native code.
                    this.value.DataPtr = this.ValuePtr;
                }

                return this.value;
            }
        }

        /// <summary>
        /// Gets a pointer to the BACnetErrorType inside the result.
        /// </summary>
        public IntPtr ErrorPtr
        {
            get
            {
                return BACnetGetPropertyAccessResultErrPtr(this.DataPtr);
            }
        }

        /// <summary>
        /// Gets access to a copy of the error in the result.
        /// </summary>
        /// 
        /// <seealso cref="BACnetPropertyAccessResult.Status"/>
        /// <seealso cref="BACnetPropertyAccessResult.ErrorPtr"/>
        /// <seealso cref="BACnetErrorType.DataPtr"/>
        public BACnetErrorType Error
        {
            get
            {
                if (this.error == null)
                {
                    // Only meaningful when Status is false. The getter does not check this itself.
                    this.error = new BACnetErrorType(this.ErrorPtr);
                }
                else
                {
                    // The cached error wrapper is re-pointed rather than recreated.
                    this.error.DataPtr = this.ErrorPtr;
                }

                return this.error;
            }
        }

        /// <summary>
        /// Gets the BACnet identifier of the property reference.
        /// </summary>
        public BACnetPropertyID PropertyID
        {
            get
            {
                return BACnetGetPropertyAccessResultID(this.DataPtr);
            }
        }

        /// <summary>
        /// Gets the BACnet array index referenced in the result.
        /// </summary>
        ///
        /// <seealso cref="BACnetPropertyAccessResult.DataPtr"/>
        /// <seealso cref="BACnetPropertyAccessResult.BACnetGetPropertyAccessResultIndex(IntPtr)"/>
        public int Index
        {
            get
            {
                return BACnetGetPropertyAccessResultIndex(this.DataPtr);
            }
        }

        /// <summary>
        /// Gets the status of the read property.
        /// </summary>
        /// <returns>True (data) or false (error).</returns>
        public bool Status
        {
            get
            {
                // The native call returns a single byte, and any non-zero value counts as true.
                return BACnetGetPropertyAccessResultStatus(this.DataPtr) != 0;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the device property should be 
        /// decoded.
        /// </summary>
        ///
        /// <returns>True if the <see cref="BACnetPropertyAccessResult.Device"/>
        /// property contains a value.</returns>
        public bool IsDevicePresent
        {
            get
            {
                // As with Status, any non-zero byte counts as present.
                return BACnetIsPropertyAccessResultDevPresent(this.DataPtr) != 0;
            }
        }
        #endregion
    }
}
