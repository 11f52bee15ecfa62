using System;
using System.Runtime.InteropServices;

namespace BACnet.Access.ServiceInfo
{
    /// <summary>
    /// Managed wrapper for the 8-byte native Who-Is structure, which holds an optional range of
    /// device instances.
    /// </summary>
    public sealed class BACnetWhoIsInfo : BACnetData
    {
        public const int StructSize = 8;

        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern byte BACnetInitWhoIsInfo(IntPtr infoPtr);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern byte BACnetSetWhoIsInfoFilter(IntPtr infoPtr,
        int filterMin, int filterMax);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern int BACnetGetWhoIsInfoFilterMin(IntPtr infoPtr);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern int BACnetGetWhoIsInfoFilterMax(IntPtr infoPtr);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern byte BACnetCopyWhoIsInfo(IntPtr destInfoPtr, IntPtr srcInfoPtr);

        /// <summary>
        /// Wraps an existing native structure; no Init or filter is applied.
        /// </summary>
        public BACnetWhoIsInfo(IntPtr infoPtr) : base(infoPtr, BACnetData.Flags.Nothing) { }

        /// <summary>
        /// Crea una struttura per un messaggio Who-Is senza filtro sulle istanze dei device
        /// a destinazione.
        /// </summary>
        public BACnetWhoIsInfo() : base(StructSize, BACnetData.Flags.Nothing) {
            // Initialises the structure with no instance filter, so the request addresses all
            // devices.
            Init();
        }

        /// <summary>
        /// Crea una struttura per un messaggio Who-Is. 
        /// </summary>
        /// <param name="filterMin">L'intero minimo sulle istanze dei device di interesse</param>
        /// <param name="filterMax">L'intero massimo sulle istanze dei device di interesse</param>
        public BACnetWhoIsInfo(int filterMin, int filterMax) : base(StructSize, BACnetData.Flags.Nothing)
        {
            // Only SetFilter is called here, with no prior Init; the native filter call sets up
            // the structure on its own.
            SetFilter(filterMin, filterMax);
        }

        #region "Methods"
        /// <summary>
        /// A return value of 0 from the native side is raised as BACnetAccessException.
        /// </summary>
        public void Init()
        {
            if (BACnetWhoIsInfo.BACnetInitWhoIsInfo(DataPtr) == 0) {
                throw new BACnetAccessException();
            }
        }

        /// <summary>
        /// Both bounds are passed unchanged; any range check is left to the native side.
        /// </summary>
        public void SetFilter(int filterMin, int filterMax)
        {
            if (BACnetWhoIsInfo.BACnetSetWhoIsInfoFilter(DataPtr, filterMin, filterMax) == 0) {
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
            get { return StructSize; }
        }

        /// <summary>
        /// Restituisce il filtro minimo sulle istanze
        /// </summary>
        public int FilterMin
        {
            get {
                return BACnetGetWhoIsInfoFilterMin(DataPtr);
            }
        }
        
        /// <summary>
        /// Restituisce il filtro massimo sulle istanze
        /// </summary>
        public int FilterMax
        {
            get {
                return BACnetGetWhoIsInfoFilterMax(DataPtr);
            }
        }
        #endregion
    }
}
