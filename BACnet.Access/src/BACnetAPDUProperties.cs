using System;
using System.Runtime.InteropServices;
using BACnet.Types;

namespace BACnet.Access
{
    /// <summary>
    /// Managed view of the native APDU settings block: segmentation plus a set of optional integer
    /// settings, each of which is either present or absent.
    /// </summary>
    public sealed class BACnetAPDUProperties : BACnetData
    {
        /// <summary>
        /// Byte size allocated for an owned block; it has to match the native structure, because
        /// the native calls read and write through this pointer without knowing the managed size.
        /// </summary>
        public const int StructSize = 44;

        /// <summary>
        /// Initializes all the properties to non-present state
        /// </summary>
        /// <param name="pAPDUProps">Pointer to the BACnetAPDUProperties data structure</param>
        /// <returns>True on success, else False on failure</returns>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern byte BACnetInitAPDUProp(IntPtr pAPDUProps);

        /// <summary>
        /// Removes segmentation from the config --CAUTION - OVERWRITES ANY EXISTING SEGMENTATION
        /// </summary>
        /// <param name="pAPDUProps">Pointer to the APDU Properties data structure</param>
        /// <returns>True on success, else False on failure</returns>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern byte BACnetRemoveAPDUPropSegmentation(IntPtr pAPDUProps);

        /// <summary>
        /// Sets whole property values
        /// </summary>
        /// <param name="pAPDUProps">Pointer to the APDU Properties data structure</param>
        /// <param name="type">The property type to set</param>
        /// <param name="nValue">The value to assign to the property</param>
        /// <returns>True on success, else False on failure</returns>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern byte BACnetSetAPDUPropInt(IntPtr pAPDUProps, BACnetAPDUPropType type, int nValue);

        /// <summary>
        /// Indicates whether the requested property is present within the APDU structure
        /// </summary>
        /// <param name="pAPDUProps">Pointer to the APDU Properties data structure</param>
        /// <param name="type">The property type to check for</param>
        /// <returns>True if the property is present, else False</returns>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern byte BACnetIsAPDUPropIntPresent(IntPtr pAPDUProps, BACnetAPDUPropType type);

        /// <summary>
        /// Returns the value of the specified property
        /// </summary>
        /// <param name="pAPDUProps">Pointer to the APDU Properties data structure</param>
        /// <param name="type">The property type to query for</param>
        /// <returns>The value of the specified property in APDU Properties. No error-detection possible!</returns>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.I4)]
        private static extern int BACnetGetAPDUPropInt(IntPtr pAPDUProps, BACnetAPDUPropType type);

        /// <summary>
        /// Deletes the specified property
        /// </summary>
        /// <param name="pAPDUProps">Pointer to the APDU Properties data structure</param>
        /// <param name="type">The property type to remove</param>
        /// <returns>True on success, else False on failure</returns>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern byte BACnetRemoveAPDUPropInt(IntPtr pAPDUProps, BACnetAPDUPropType type);

        /// <summary>
        /// Sets segmentation value
        /// </summary>
        /// <param name="pAPDUProps">Pointer to the APDU Properties data structure</param>
        /// <param name="eSegmentation">The value to set</param>
        /// <returns>True on success, else False on failure</returns>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern byte BACnetSetAPDUPropSegmentation(IntPtr pAPDUProps, BACnetSegmentation eSegmentation);

        /// <summary>
        /// Returns the value of the segmentation property
        /// </summary>
        /// <param name="pAPDUProps">Pointer to the APDU Properties data structure</param>
        /// <returns>The value of the segmentation property in APDU Properties. No error-detection possible! Though BACNET_SEG_DONTCARE is the default return value</returns>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.I4)]
        private static extern BACnetSegmentation BACnetGetAPDUPropSegmentation(IntPtr pAPDUProps);

        /// <summary>
        /// Indicates whether the segmentation property is present within the config structure
        /// </summary>
        /// <param name="pAPDUProps">Pointer to the APDU Properties data structure</param>
        /// <returns>True if the segmentation property is present, else False</returns>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern byte BACnetIsAPDUPropSegmentationPresent(IntPtr pAPDUProps);

        /// <summary>
        /// Copies configs from source to destination
        /// </summary>
        /// <param name="destAPDUPropsPtr">Pointer to the destination BACnetAPDUProperties data structure</param>
        /// <param name="srcAPDUPropsPtr">Pointer to the source BACnetAPDUProperties data structure</param>
        /// <returns>True on success, else False on failure</returns>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern byte BACnetCopyAPDUProp(IntPtr destAPDUPropsPtr, IntPtr srcAPDUPropsPtr);


        #region Constructors/-Initializers...

        public BACnetAPDUProperties()
            : base(StructSize)
        {
            // A freshly allocated block is not trusted until the native init marks every setting
            // as not present; without this, presence checks would read whatever the allocation
            // held.
            Init();
        }

        /// <summary>
        /// Wraps an existing native block without initializing it, so whatever settings are already
        /// present stay intact.
        /// </summary>
        public BACnetAPDUProperties(IntPtr apduPropertiesPtr)
            : base(apduPropertiesPtr)
        {
        }

        public BACnetAPDUProperties(Lannonex.Data.LannonexAPDUProperties lannonexAPDUProperties)
            : base(StructSize)
        {
            // Init runs first so that any setting the assignments below do not reach stays absent
            // rather than undefined.
            Init();
            // Each assignment below marks its setting as present, so a converted object always
            // carries all ten settings, whatever the source held.
            Segmentation = lannonexAPDUProperties.Segmentation;
            MaxLength = lannonexAPDUProperties.MaxLength;
            MaxSegments = lannonexAPDUProperties.MaxSegments;
            WindowSize = lannonexAPDUProperties.WindowSize;
            SegmentTimeout = lannonexAPDUProperties.SegmentTimeout;
            Timeout = lannonexAPDUProperties.Timeout;
            NumRetries = lannonexAPDUProperties.NumRetries;
            MaxSegToSend = lannonexAPDUProperties.MaxSegToSend;
            RouteResolutionTimeout = lannonexAPDUProperties.RouteResolutionTimeout;
            RouteResolutionRetries = lannonexAPDUProperties.RouteResolutionRetries;
        }

        public void Init()
        {
            if (BACnetInitAPDUProp(DataPtr) == 0)
            {
                throw new BACnetAccessException();
            }
        }

        /// <summary>
        /// Copies the whole native block from the source, presence flags included, so settings
        /// absent in the source end up absent here too.
        /// </summary>
        public void CopyFrom(BACnetAPDUProperties srcProperties)
        {
            if (BACnetCopyAPDUProp(DataPtr, srcProperties.DataPtr) == 0)
            {
                throw new BACnetAccessException();
            }
        }

        #endregion

        /// <summary>
        /// Overwrites any segmentation that was set, leaving it absent, so the Segmentation getter
        /// throws until a new value is set.
        /// </summary>
        public void RemoveSegmentation()
        {
            if (BACnetRemoveAPDUPropSegmentation(DataPtr) == 0)
            {
                throw new BACnetAccessException();
            }
        }

        public void SetInt(BACnetAPDUPropType type, int nValue)
        {
            if (BACnetSetAPDUPropInt(DataPtr, type, nValue) == 0)
            {
                throw new BACnetAccessException();
            }
        }

        public bool IsIntPresent(BACnetAPDUPropType type)
        {
            return (BACnetIsAPDUPropIntPresent(DataPtr, type) != 0);
        }

        /// <summary>
        /// The native getter has no way to report failure, so presence is checked first and reading
        /// an absent setting throws instead of returning a meaningless number.
        /// </summary>
        public int GetInt(BACnetAPDUPropType type)
        {
            if (IsIntPresent(type))
            {
                return BACnetGetAPDUPropInt(DataPtr, type);
            }
            else
            {
                throw new InvalidOperationException();
            }
        }

        public void RemoveInt(BACnetAPDUPropType type)
        {
            if (BACnetRemoveAPDUPropInt(DataPtr, type) == 0)
            {
                throw new BACnetAccessException();
            }
        }

        /// <summary>
        /// Converts a native block owned elsewhere; the temporary wrapper is disposed on return,
        /// and the pointer-only constructor does not allocate the block.
        /// </summary>
        public static Lannonex.Data.LannonexAPDUProperties ToLannonexAPDUProperties(IntPtr apduPropertiesPtr)
        {
            using (var bacAPDUProp = new BACnetAPDUProperties(apduPropertiesPtr))
            {
                return bacAPDUProp.ToLannonexAPDUProperties();
            }
        }

        /// <summary>
        /// Copies only the settings that are present, so the getters, which throw on absent values,
        /// are never reached for them; absent settings keep the result's defaults.
        /// </summary>
        public Lannonex.Data.LannonexAPDUProperties ToLannonexAPDUProperties()
        {
            var result = new Lannonex.Data.LannonexAPDUProperties();

            if (IsSegmentationPresent)
            {
                result.Segmentation = Segmentation;
            }

            if (IsIntPresent(BACnetAPDUPropType.MaxLength))
            {
                result.MaxLength = MaxLength;
            }

            if (IsIntPresent(BACnetAPDUPropType.MaxSegments))
            {
                result.MaxSegments = MaxSegments;
            }

            if (IsIntPresent(BACnetAPDUPropType.WindowSize))
            {
                result.WindowSize = WindowSize;
            }

            if (IsIntPresent(BACnetAPDUPropType.SegmentTimeout))
            {
                result.SegmentTimeout = SegmentTimeout;
            }

            if (IsIntPresent(BACnetAPDUPropType.Timeout))
            {
                result.Timeout = Timeout;
            }

            if (IsIntPresent(BACnetAPDUPropType.NumRetries))
            {
                result.NumRetries = NumRetries;
            }

            if (IsIntPresent(BACnetAPDUPropType.MaxSegToSend))
            {
                result.MaxSegToSend = MaxSegToSend;
            }

            if (IsIntPresent(BACnetAPDUPropType.RouteResolutionTimeout))
            {
                result.RouteResolutionTimeout = RouteResolutionTimeout;
            }

            if (IsIntPresent(BACnetAPDUPropType.RouteResolutionRetries))
            {
                result.RouteResolutionRetries = RouteResolutionRetries;
            }

            return result;
        }

        #region Properties

        public override int DataSize => StructSize;

        public bool IsSegmentationPresent => BACnetIsAPDUPropSegmentationPresent(DataPtr) != 0;

        /// <summary>
        /// The getter throws when segmentation is absent, because the native getter would otherwise
        /// return a default value that cannot be told apart from a real one.
        /// </summary>
        public BACnetSegmentation Segmentation 
        {
            get
            {
                if (IsSegmentationPresent)
                {
                    return BACnetGetAPDUPropSegmentation(DataPtr);
                }
                else
                {
                    throw new InvalidOperationException();
                }
            }

            // The native result is discarded here, so a failed set goes unnoticed, unlike the
            // integer setters, which throw.
            set => BACnetSetAPDUPropSegmentation(DataPtr, value);
        }

        /// <summary>
        /// This and the following properties share one pattern: reading an absent value throws
        /// InvalidOperationException, and setting a value marks it present or throws
        /// BACnetAccessException.
        /// </summary>
        public int MaxLength
        {
            get => GetInt(BACnetAPDUPropType.MaxLength);

            set => SetInt(BACnetAPDUPropType.MaxLength, value);
        }

        public int MaxSegments
        {
            get => GetInt(BACnetAPDUPropType.MaxSegments);

            set => SetInt(BACnetAPDUPropType.MaxSegments, value);
        }

        public int WindowSize
        {
            get => GetInt(BACnetAPDUPropType.WindowSize);

            set => SetInt(BACnetAPDUPropType.WindowSize, value);
        }

        public int SegmentTimeout
        {
            get => GetInt(BACnetAPDUPropType.SegmentTimeout);

            set => SetInt(BACnetAPDUPropType.SegmentTimeout, value);
        }

        public int Timeout
        {
            get => GetInt(BACnetAPDUPropType.Timeout);

            set => SetInt(BACnetAPDUPropType.Timeout, value);
        }

        public int NumRetries
        {
            get => GetInt(BACnetAPDUPropType.NumRetries);

            set => SetInt(BACnetAPDUPropType.NumRetries, value);
        }

        public int MaxSegToSend
        {
            get => GetInt(BACnetAPDUPropType.MaxSegToSend);

            set => SetInt(BACnetAPDUPropType.MaxSegToSend, value);
        }

        public int RouteResolutionTimeout
        {
            get => GetInt(BACnetAPDUPropType.RouteResolutionTimeout);

            set => SetInt(BACnetAPDUPropType.RouteResolutionTimeout, value);
        }

        public int RouteResolutionRetries
        {
            get => GetInt(BACnetAPDUPropType.RouteResolutionRetries);

            set => SetInt(BACnetAPDUPropType.RouteResolutionRetries, value);
        }

        #endregion
    }
}
