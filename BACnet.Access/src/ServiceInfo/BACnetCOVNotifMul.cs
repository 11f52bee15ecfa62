using System;
using System.Runtime.InteropServices;
using BACnet.Types;

namespace BACnet.Access.ServiceInfo
{    
    /// <summary>
    /// Managed view of one monitored object's notification: its object id and a native array of
    /// BACnetCOVNotifMulValues entries.
    /// </summary>
    public sealed class BACnetCOVNotifMul : BACnetData
    {
        /// <summary>
        /// Byte size of the native record, used when this wrapper allocates its own memory.
        /// </summary>
        public const int StructSize = 16;

        public BACnetCOVNotifMul()
            : base(BACnetCOVNotifMul.StructSize, BACnetData.Flags.Nothing){}

        public BACnetCOVNotifMul(IntPtr covNotifMulPtr)
            : base(covNotifMulPtr, BACnetData.Flags.Nothing){}

        public BACnetCOVNotifMul(BACnetCOVNotifMul covNotifMul)
            : base(BACnetCOVNotifMul.StructSize, BACnetData.Flags.Nothing)
        {
            Copy(covNotifMul);
        }

        /// <summary>
        /// The list pointer and count are passed as given; the caller keeps the array alive and
        /// makes sure numberOfValues matches its length.
        /// </summary>
        public BACnetCOVNotifMul(BACnetObjectID monitoredObjectID, uint numberOfValues, IntPtr listOfValues)
            : base(BACnetCOVNotifMul.StructSize, BACnetData.Flags.Nothing)
        {
            Init(monitoredObjectID, numberOfValues, listOfValues);
        }


        #region Private members

        /// <summary>
        /// Cached id wrapper pointing into this record's memory; it is re-pointed on each access.
        /// </summary>
        BACnetObjectID monitoredObjectID;

        #endregion


        #region Destructor

        /// <summary>
        /// The id wrapper views this object's memory, so it is disposed before the base releases
        /// it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!Disposed)
            {
                if (disposing)
                {
                    MonitoredObjectID.Dispose();
                }

                base.Dispose(disposing);
            }
        }

        #endregion


        #region Native methods

        /// <summary>
        /// Initializes a BACnetCOVNotifMul structure.
        /// </summary>
        /// <param name="covNotifMul">Pointer to the BACnetCOVNotifMul structure to be initialized.</param>
        /// <param name="monitoredObjectID">Pointer to the BACnetObjectID structure containing the identifier of the monitored object.</param>
        /// <param name="numberOfValues">Size of the list of values.</param>
        /// <param name="listOfValues">Pointer to an array of BACnetCOVNotifMulValues structures.</param>
        /// <returns><b>true</b> if operation succeeds, <b>false</b> otherwise.</returns>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        public static extern byte BACnetInitCOVNotifMul(IntPtr covNotifMul,
            IntPtr monitoredObjectID, uint numberOfValues, IntPtr listOfValues);

        /// <summary>
        /// Copies a BACnetCOVNotifMul structure.
        /// </summary>
        /// <param name="destCOVNotifMul">Pointer to the BACnetCOVNotifMul to be copied.</param>
        /// <param name="srcCOVNotifMul">Pointer to the source BACnetCOVNotifMul structure.</param>
        /// <returns><b>true</b> if operation succeeds, <b>false</b> otherwise.</returns>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        public static extern byte BACnetCopyCOVNotifMul(IntPtr destCOVNotifMul,
            IntPtr srcCOVNotifMul);

        /// <summary>
        /// Gets a pointer to the monitored object id from a BACnetCOVNotifMul structure.
        /// </summary>
        /// <param name="covNotifMul">Pointer to the BACnetCOVNotifMul structure.</param>
        /// <returns>Pointer to the BACnetObjectID structure containing the monitored object id.</returns>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.SysInt)]
        public static extern IntPtr BACnetGetCOVNotifMulMonitoredObjectIDPtr(IntPtr covNotifMul);

        /// <summary>
        /// Gets the number of values (number of items of the list of values) from a BACnetCOVNotifMul structure.
        /// </summary>
        /// <param name="covNotifMul">Pointer to the BACnetCOVNotifMul structure.</param>
        /// <returns>Number of values.</returns>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U4)]
        public static extern uint BACnetGetCOVNotifMulNumberOfValues(IntPtr covNotifMul);

        /// <summary>
        /// Gets a pointer to the list of values from a BACnetCOVNotifMul structure.
        /// </summary>
        /// <param name="covNotifMul">Pointer to the BACnetCOVNotifMul structure.</param>
        /// <returns>Pointer to an array of BACnetCOVNotifMulValues structures containing the list of values.</returns>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.SysInt)]
        public static extern IntPtr BACnetGetCOVNotifMulListOfValuesPtr(IntPtr covNotifMul);
        
        #endregion


        #region Public members

        /// <summary>
        /// Initializes a BACnetCOVNotifMul structure.
        /// </summary>
        /// <param name="monitoredObjectID">BACnet object identifier of the monitored object.</param>
        /// <param name="numberOfValues">Size of the list of values.</param>
        /// <param name="listOfValues">Pointer to an array of BACnetCOVNotifMulValues structures.</param>
        /// <exception cref="BACnetAccessException">Thrown when operation fails.</exception>
        public void Init(BACnetObjectID monitoredObjectID, uint numberOfValues, IntPtr listOfValues)
        {
            // The object id is passed by pointer, so its wrapper must stay undisposed for the
            // duration of the call.
            if (BACnetInitCOVNotifMul(DataPtr, monitoredObjectID.DataPtr,
                numberOfValues, listOfValues) == 0) throw new BACnetAccessException();
        }

        /// <summary>
        /// Copies a BACnetCOVNotifMul structure.
        /// </summary>
        /// <param name="srcCOVNotifMul">Source BACnet COVNotif structure.</param>
        /// <exception cref="BACnetAccessException">Thrown when operation fails.</exception>
        public void Copy(BACnetCOVNotifMul srcCOVNotifMul)
        {
            if (BACnetCopyCOVNotifMul(DataPtr, srcCOVNotifMul.DataPtr) == 0)
                throw new BACnetAccessException();
        }
        
        #endregion


        #region BACnetData members

        public override int DataSize
        {
            get { return BACnetCOVNotifMul.StructSize; }
        }


        public IntPtr MonitoredObjectIDPtr
        {
            get { return BACnetGetCOVNotifMulMonitoredObjectIDPtr(DataPtr); }
        }

        /// <summary>
        /// Returns the same wrapper instance each time, re-pointed to the current embedded id
        /// location.
        /// </summary>
        public BACnetObjectID MonitoredObjectID
        {
            get
            {
                if (monitoredObjectID == null)
                {
                    monitoredObjectID = new BACnetObjectID(MonitoredObjectIDPtr);
                }
                else
                {
                    monitoredObjectID.DataPtr = MonitoredObjectIDPtr;
                }

                return monitoredObjectID;
            }
        }

        public uint NumberOfValues
        {
            get { return BACnetGetCOVNotifMulNumberOfValues(DataPtr); }
        }

        /// <summary>
        /// Raw pointer to NumberOfValues consecutive entries, each
        /// BACnetCOVNotifMulValues.StructSize bytes long; no managed wrappers are built for them.
        /// </summary>
        public IntPtr ListOfValuesPtr
        {
            get { return BACnetGetCOVNotifMulListOfValuesPtr(DataPtr);  }
        }
 
        #endregion
    }
}
