/*
 * Wraps a native command-failure event-parameter record made of a time delay and a feedback
 * property reference. The delay goes straight to bacaccess.dll on DataPtr. The reference is
 * exposed through one cached BACnetDevObjPropReference that is re-pointed at the native sub-record
 * on every read. init fills a record from a Lannonex object, and ToLannonexEPCommandFailure builds
 * a Lannonex object back from the current native values.
 */
using System;
using System.Runtime.InteropServices;

namespace BACnet.Access.Event
{
    public sealed class BACnetEPCommandFailure : BACnetData
    {
        public const int StructSize = 29;

        public override int DataSize
        {
            get
            {
                return StructSize;
            }
        }

        #region DLL Imports

        /// <summary>
        /// Takes the feedback reference as a pointer to a reference record that is already built,
        /// not as separate fields.
        /// </summary>
        [DllImport("bacaccess.dll")]
        [return: MarshalAs(UnmanagedType.U1)]
        static extern byte BACnetInitEP2CmdFailure(IntPtr pParameter, uint timeDelay, 
            IntPtr feedbackPropertyReference);

        [DllImport("bacaccess.dll")]
        static extern uint BACnetGetEP2TimeDelay(IntPtr pParameter);

        [DllImport("bacaccess.dll")]
        static extern byte BACnetSetEP2TimeDelay(IntPtr pParameter, uint value);

        [DllImport("bacaccess.dll")]
        [return: MarshalAs(UnmanagedType.SysInt)]
        static extern IntPtr BACnetGetEP2FeedbackPropPtr(IntPtr pParameter);

        #endregion

        public BACnetEPCommandFailure()
            : base(BACnetEPCommandFailure.StructSize, Flags.Nothing)
        {
        }

        public BACnetEPCommandFailure(IntPtr epCommandFailure)
            : base(epCommandFailure, Flags.Nothing)
        {
        }

        public BACnetEPCommandFailure(IntPtr epCommandFailure,
            Lannonex.Data.LannonexEPCommandFailure cf) : base(epCommandFailure, Flags.Nothing)
        {
            init(cf);
        }

        /// <summary>
        /// The feedback wrapper has to exist before the init call, because its DataPtr is the
        /// reference argument. A zero result from the native call throws BACnetAccessException.
        /// </summary>
        private void init(Lannonex.Data.LannonexEPCommandFailure cf)
        {
            //--- Create feedback reference.
            BACnetDevObjPropReference fr =
                new BACnetDevObjPropReference(cf.FeedbackPropertyReference);

            //--- Init event parameter record.
            if (BACnetInitEP2CmdFailure(DataPtr,
                cf.TimeDelay, fr.DataPtr) == 0)
                throw new BACnetAccessException();
        }

        public static Lannonex.Data.LannonexEPCommandFailure
            ToLannonexEPCommandFailure(IntPtr epCommandFailurePtr)
        {
            // The temporary wrapper only reads the values, and the using block disposes it once
            // the Lannonex object is built.
            using (BACnetEPCommandFailure b = new BACnetEPCommandFailure (
                epCommandFailurePtr))
            {
                return b.ToLannonexEPCommandFailure();
            }
        }

        public Lannonex.Data.LannonexEPCommandFailure ToLannonexEPCommandFailure()
        {
            // Both values are read from the native record at call time, and the reference is
            // converted to its Lannonex form.
            return new Lannonex.Data.LannonexEPCommandFailure()
            {
                TimeDelay = TimeDelay,
                FeedbackPropertyReference = FeedbackPropertyReference.ToLannonexDevObjPropReference()
            };
        }
        public UInt32 TimeDelay
        {
            get
            {
                return BACnetGetEP2TimeDelay(DataPtr);
            }
            set
            {
                BACnetSetEP2TimeDelay(DataPtr, value);
            }
        }

        /// <summary>
        /// Asked of the native record on each use, so the cached wrapper below always follows the
        /// current sub-record address.
        /// </summary>
        private IntPtr FeedbackPropertyReferencePtr
        {
            get
            {
                return BACnetGetEP2FeedbackPropPtr(DataPtr);
            }
        }

        private BACnetDevObjPropReference feedbackPropertyReference;
        /// <summary>
        /// The wrapper is created once and later only has its DataPtr replaced, so repeated reads
        /// return the same instance, re-pointed each time.
        /// </summary>
        public BACnetDevObjPropReference FeedbackPropertyReference
        {
            get
            {              
                if (feedbackPropertyReference == null)
                {
                    feedbackPropertyReference =
                        new BACnetDevObjPropReference(FeedbackPropertyReferencePtr);
                }
                else
                {
                    feedbackPropertyReference.DataPtr = FeedbackPropertyReferencePtr;
                }
                return feedbackPropertyReference;
            }
        }
    }
}
