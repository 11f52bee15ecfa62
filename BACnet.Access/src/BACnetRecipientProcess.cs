/*
 * Pairs a native recipient record with a 32-bit process identifier in one native record, either
 * allocated here at StructSize bytes or wrapped from a caller's pointer. Init fills both parts
 * through one export, ProcessID reads and writes the number directly, and Recipient returns a
 * BACnetRecipient wrapper aimed at the embedded recipient. Conversion to and from
 * LannonexRecipientProcess goes through the conversions of BACnetRecipient, so the three recipient
 * forms are handled there.
 */
using System;
using System.Runtime.InteropServices;

using Lannonex.Data;

namespace BACnet.Access
{
    public sealed class BACnetRecipientProcess : BACnetData
    {
        public const int StructSize = 32; // sizeof(BACnetRecipientProcess)

        /// <summary>
        /// Cached wrapper for the embedded recipient, created on the first access to Recipient and
        /// repointed afterwards.
        /// </summary>
        BACnetRecipient recipient = null;

        public BACnetRecipientProcess() : base(StructSize, BACnetData.Flags.Nothing)
        {
        }

        public BACnetRecipientProcess(IntPtr recipientProcessPtr) : base(recipientProcessPtr, BACnetData.Flags.Nothing)
        {
        }

        public BACnetRecipientProcess(BACnetRecipient recipient, UInt32 processID) : base(StructSize, BACnetData.Flags.Nothing)
        {
            Init(recipient, processID);
        }

        /// <summary>
        /// Builds a temporary BACnetRecipient from the managed recipient, passes its pointer with
        /// the process ID to Init, and disposes the temporary when the using block ends. An unknown
        /// recipient tag throws from the BACnetRecipient constructor before Init runs.
        /// </summary>
        public BACnetRecipientProcess(LannonexRecipientProcess recipientProcess) : base(StructSize, BACnetData.Flags.Nothing)
        {
            using (var recipient = new BACnetRecipient(recipientProcess.Recipient))
            {
                Init(recipient, recipientProcess.ProcessID);
            }
        }

        /// <summary>
        /// Wraps the pointer only for the conversion and disposes the wrapper before returning the
        /// managed copy.
        /// </summary>
        public static LannonexRecipientProcess ToLannonexRecipientProcess(IntPtr recipientProcessPtr)
        {
            using (var rp = new BACnetRecipientProcess(recipientProcessPtr))
            {
                return rp.ToLannonexRecipientProcess();
            }
        }

        /// <summary>
        /// The recipient conversion throws BACnetAccessException for a tag outside address, device
        /// and null, and that exception passes through here.
        /// </summary>
        public LannonexRecipientProcess ToLannonexRecipientProcess()
        {
            return new LannonexRecipientProcess(Recipient.ToLannonexRecipient(), ProcessID);
        }

        /// <summary>
        /// Fills both parts of the record in one native call; a zero result throws
        /// BACnetAccessException.
        /// </summary>
        public void Init(BACnetRecipient recipient, UInt32 processID)
        {
            if (BACnetInitRecipProcess(DataPtr, recipient.DataPtr, processID) == 0)
                throw new BACnetAccessException();
        }

        /// <summary>
        /// Copies the whole source record, recipient and process ID together.
        /// </summary>
        public void CopyFrom(BACnetRecipientProcess recipientProcess)
        {
            if (BACnetCopyRecipProcess(DataPtr, recipientProcess.DataPtr) == 0)
                throw new BACnetAccessException();
        }

        public override int DataSize { get { return StructSize; } }

        /// <summary>
        /// Queried from the native library on each read rather than stored.
        /// </summary>
        public IntPtr RecipientPtr { get { return BACnetGetRecipProcessRecipPtr(DataPtr); } }

        /// <summary>
        /// Returns the same wrapper on every call after repointing it to RecipientPtr, so holders
        /// of an earlier reference see it follow the current embedded recipient.
        /// </summary>
        public BACnetRecipient Recipient
        {
            get
            {
                if (recipient != null)
                    recipient.DataPtr = RecipientPtr;
                else
                    recipient = new BACnetRecipient(RecipientPtr);

                return recipient;
            }
        }

        public UInt32 ProcessID
        {
            // Read from and written to the native record directly, with no managed range check;
            // the full UInt32 range is passed through to the setter.
            get { return BACnetGetRecipProcessID(DataPtr); }
            set
            {
                if (BACnetSetRecipProcessID(DataPtr, value) == 0)
                    throw new BACnetAccessException();
            }
        }

        //BOOLEAN __stdcall BACnetInitRecipProcess(BACnetRecipientProcess* pRecipientProcess, const BACnetRecipient* pRecipient, UINT32 processID);

        [DllImport("bacaccess.dll", EntryPoint = "BACnetInitRecipProcess",
            CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        static private extern byte BACnetInitRecipProcess(
            IntPtr recipientProcessPtr,
            IntPtr recipientPtr,
            UInt32 processID);

        //BOOLEAN __stdcall BACnetCopyRecipProcessRecip(BACnetRecipientProcess* pRecipientProcess, const BACnetRecipient* pRecipient);

        [DllImport("bacaccess.dll", EntryPoint = "BACnetCopyRecipProcessRecip",
            CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        static private extern byte BACnetCopyRecipProcessRecip(
            IntPtr recipientProcessPtr,
            IntPtr recipientPtr);

        //BACnetRecipient* __stdcall BACnetGetRecipProcessRecipPtr(BACnetRecipientProcess* pRecipientProcess);

        [DllImport("bacaccess.dll", EntryPoint = "BACnetGetRecipProcessRecipPtr",
            CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.SysInt)]
        static private extern IntPtr BACnetGetRecipProcessRecipPtr(
            IntPtr recipientPtr);

        //BOOLEAN __stdcall BACnetSetRecipProcessID(BACnetRecipientProcess* pRecipientProcess, UINT32 processIdentifier);

        [DllImport("bacaccess.dll", EntryPoint = "BACnetSetRecipProcessID",
            CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        static private extern byte BACnetSetRecipProcessID(
            IntPtr recipientPtr,
            UInt32 processID);

        //UINT32 __stdcall BACnetGetRecipProcessID(BACnetRecipientProcess* pRecipientProcess);

        [DllImport("bacaccess.dll", EntryPoint = "BACnetGetRecipProcessID",
            CallingConvention = CallingConvention.StdCall)]
        static private extern UInt32 BACnetGetRecipProcessID(
            IntPtr recipientPtr);

        //BOOLEAN __stdcall BACnetCopyRecipProcess(BACnetRecipientProcess* destRecipientProcess, const BACnetRecipientProcess* srcRecipientProcess);

        [DllImport("bacaccess.dll", EntryPoint = "BACnetCopyRecipProcess",
            CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U1)]
        static private extern byte BACnetCopyRecipProcess(
            IntPtr destRecipientPtr,
            IntPtr srcRecipientPtr);


    }
}
