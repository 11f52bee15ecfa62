/*
 * Wraps a fixed-size native notification-parameters structure held by the BACnetData base and
 * works on it through stdcall calls into bacaccess.dll. The Init methods fill the structure for
 * one event kind from plain values or from other wrappers' buffers. The Copy and Clone methods
 * move single parts between this structure and caller-supplied wrappers. Properties read or write
 * one native field on every access instead of caching it. Each ToLannonex method first checks the
 * native Tag, then builds the matching Lannonex notification object from those properties, so the
 * structure must be set up for that kind before converting. The Init, Copy, Clone and
 * SetExtParameters methods report the native byte result as true when it is nonzero, while
 * property setters discard it.
 */
using BACnet.Access.DateTime;
using BACnet.Types;
using Lannonex.Data;
using Lannonex.Data.ServiceInfo;
using System;

using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace BACnet.Access.Event
{
    //
    // sizeof(TBACnetNotifParams) = 93 bytes
    //
    public sealed class BACnetNotifParams
        : BACnetData
    {
        /// <summary>
        /// Every import uses the same native library and the stdcall convention. A signature change
        /// here has to match the native export exactly, because parameter order and widths such as
        /// float, uint and ushort decide how the arguments are laid out for the call.
        /// </summary>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern byte BACnetInitNPCOBitString(IntPtr pParameters, IntPtr pRefBitString, IntPtr pStatusFlags);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern byte BACnetInitNPCOState(IntPtr pParameters, IntPtr pNewState, IntPtr pStatusFlags);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern byte BACnetInitNPCOVBitString(IntPtr pParameters, IntPtr pChangedBits, IntPtr pStatusFlags);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern byte BACnetInitNPCOVIncrement(IntPtr pParameters, float propIncrement, IntPtr pStatusFlags);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern byte BACnetInitNPCmdFailure(IntPtr pParameters, IntPtr pCmdValue, IntPtr pStatusFlags, IntPtr pFeedbackValue);
        /// <summary>
        /// The native side takes single-precision floats. The public wrappers accept double and
        /// narrow each value, so precision beyond float is dropped before the call.
        /// </summary>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern byte BACnetInitNPFloatingLimit(IntPtr pParameters, float refValue, IntPtr pStatusFlags, float setpointValue, float errorLimit);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern byte BACnetInitNPOutOfRange(IntPtr pParameters, float exceedingValue, IntPtr pStatusFlags, float deadband, float exceededLimit);
        /// <summary>
        /// This variant takes the device, object and both notification values as pointers to other
        /// native structures. The BufferReady2 import below takes plain uint notification values
        /// instead.
        /// </summary>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern byte BACnetInitNPBufferReady(IntPtr pParameters, IntPtr bufferDevice, IntPtr bufferObject, IntPtr prevNotification, IntPtr currNotification);
        /// <summary>
        /// The life-safety state, mode and expected operation cross as enum values, and only the
        /// status flags go by pointer.
        /// </summary>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern byte BACnetInitNPCOLifeSafety(IntPtr pParameters, BACnetLifeSafetyState newState, BACnetLifeSafetyMode newMode, IntPtr pStatusFlags, BACnetLifeSafetyOperation operationExpected);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern byte BACnetInitNPExtended(IntPtr pParameters, uint vendorID, uint extendedEventType, IntPtr pExtParam, ushort extParamCount);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern byte BACnetInitNPComplexEventType(IntPtr pParameters, BACnetEventType eventType, IntPtr pValues, ushort valueCount);
        /// <summary>
        /// Unlike BACnetInitNPBufferReady, the two notification values here are plain uints rather
        /// than pointers, and a single reference pointer replaces the separate device and object.
        /// </summary>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern byte BACnetInitNPBufferReady2(IntPtr pParameters, IntPtr bufferProperty, uint prevNotification, uint currNotification);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern byte BACnetInitNPUnsignedRange(IntPtr pParameters, uint exceedingValue, IntPtr pStatusFlags, uint exceededLimit);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern byte BACnetCopyNPRefBitString(IntPtr pParameters, IntPtr pRefBitString);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern byte BACnetCopyNPStatusFlags(IntPtr pParameters, IntPtr pStatusFlags);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern byte BACnetCopyNPNewState(IntPtr pParameters, IntPtr pNewState);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern byte BACnetCopyNPChangedBits(IntPtr pParameters, IntPtr pChangedBits);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern byte BACnetCopyNPBufferDev(IntPtr pParameters, IntPtr bufferDev);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern byte BACnetCopyNPBufferObj(IntPtr pParameters, IntPtr bufferObj);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern byte BACnetCopyBufferObjNPPrevNotif(IntPtr pParameters, IntPtr prevNotif);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern byte BACnetCopyNPCurrNotif(IntPtr pParameters, IntPtr currNotif);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern byte BACnetCopyNPBufferProp(IntPtr pParameters, IntPtr bufferProp);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern byte BACnetCloneNPCmdValue(IntPtr pParameters, IntPtr pCmdValue);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern byte BACnetCloneNPFeedbackValue(IntPtr pParameters, IntPtr pFeedbackValue);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern byte BACnetCloneNPComplexValues(IntPtr pParameters, IntPtr pValues, ushort valueCount);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern byte BACnetCloneNP(IntPtr pDestParameters, IntPtr pSrcParameters);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern byte BACnetSetNPExtParameters(IntPtr pParameters, IntPtr pExtParam, ushort extParamCount);
        /// <summary>
        /// The count getters return ushort, which matches the ushort counts that the Init and Clone
        /// imports accept.
        /// </summary>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern ushort BACnetGetNPComplexValuesCount(IntPtr pParameters);
        /// <summary>
        /// The event type stored in the structure. It is the discriminator every ToLannonex
        /// conversion checks before reading fields that belong to one kind.
        /// </summary>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern BACnetEventType BACnetGetNPTag(IntPtr pParameters);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern BACnetNPCOVType BACnetGetCOVType(IntPtr pParameters);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern ushort BACnetGetNPExtParametersCount(IntPtr pParameters);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr BACnetGetNPRefBitStringPtr(IntPtr pParameters);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr BACnetGetNPComplexValuesPtr(IntPtr pParameters);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr BACnetGetNPBufferPropPtr(IntPtr pParameters);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr BACnetGetNPExtParametersPtr(IntPtr pParameters);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr BACnetGetNPStatusFlagsPtr(IntPtr pParameters);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr BACnetGetNPNewStatePtr(IntPtr pParameters);
        /// <summary>
        /// Returns the reliability as a raw ushort. The change-of-reliability conversion widens it
        /// to int before labelling it as an enumerated value.
        /// </summary>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern ushort BACnetGetNPReliability(IntPtr pParameters);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern ushort BACnetGetNPParametersCount(IntPtr pParameters);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr BACnetGetNPPropertyValuesPtr(IntPtr pParameters);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr BACnetGetNPChangedBitsPtr(IntPtr pParameters);
        /// <summary>
        /// Tells which value layout the command and feedback fields hold.
        /// ToLannonexENPCommandFailure uses it to decide how to read both pointers.
        /// </summary>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern BACnetDataType BACnetGetNPCmdFailureValueType(IntPtr pParameters);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr BACnetGetNPCmdValuePtr(IntPtr pParameters);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr BACnetGetNPFeedbackValuePtr(IntPtr pParameters);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr BACnetGetNPBufferDevPtr(IntPtr pParameters);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr BACnetGetNPBufferObjPtr(IntPtr pParameters);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr BACnetGetNPPrevNotifPtr(IntPtr pParameters);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr BACnetGetNPCurrNotifPtr(IntPtr pParameters);
        /// <summary>
        /// The setters take float while the matching getters return double, so every value makes
        /// one trip through single precision. Setting 0.1, for example, passes about 0.100000001,
        /// and no later read can recover more than that.
        /// </summary>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern byte BACnetSetNPPropIncrement(IntPtr pParameters, float propIncrement);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern double BACnetGetNPPropIncrement(IntPtr pParameters);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern byte BACnetSetNPRefValue(IntPtr pParameters, float refValue);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern double BACnetGetNPRefValue(IntPtr pParameters);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern byte BACnetSetNPSetpointValue(IntPtr pParameters, float setpointValue);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern double BACnetGetNPSetpointValue(IntPtr pParameters);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern byte BACnetSetNPErrorLimit(IntPtr pParameters, float errorLimit);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern double BACnetGetNPErrorLimit(IntPtr pParameters);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern byte BACnetSetNPExceedingValue(IntPtr pParameters, float exceedingValue);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern double BACnetGetNPExceedingValue(IntPtr pParameters);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern byte BACnetSetNPDeadband(IntPtr pParameters, float deadband);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern double BACnetGetNPDeadband(IntPtr pParameters);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern byte BACnetSetNPExceededLimit(IntPtr pParameters, float exceededLimit);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern double BACnetGetNPExceededLimit(IntPtr pParameters);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern byte BACnetSetNPNewState(IntPtr pParameters, BACnetLifeSafetyState newState);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern BACnetLifeSafetyState BACnetGetNPNewState(IntPtr pParameters);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern byte BACnetSetNPNewMode(IntPtr pParameters, BACnetLifeSafetyMode newMode);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern BACnetLifeSafetyMode BACnetGetNPNewMode(IntPtr pParameters);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern byte BACnetSetNPOperationExpected(IntPtr pParameters, BACnetLifeSafetyOperation operationExpected);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern BACnetLifeSafetyOperation BACnetGetNPOperationExpected(IntPtr pParameters);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern byte BACnetSetNPVendorID(IntPtr pParameters, uint vendorID);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern uint BACnetGetNPVendorID(IntPtr pParameters);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern byte BACnetSetNPExtendedEventType(IntPtr pParameters, uint extendedEventType);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern uint BACnetGetNPExtendedEventType(IntPtr pParameters);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern byte BACnetSetNPPrevNotif(IntPtr pParameters, uint prevNotification);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern uint BACnetGetNPPrevNotif(IntPtr pParameters);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern byte BACnetSetNPCurrNotif(IntPtr pParameters, uint currNotification);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern uint BACnetGetNPCurrNotif(IntPtr pParameters);
        /// <summary>
        /// Uint counterparts of the float exceeding value and exceeded limit. They are exposed
        /// through the URange properties and carry no float narrowing.
        /// </summary>
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern byte BACnetSetNPUrangeExceedingValue(IntPtr pParameters, uint exceedingValue);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern uint BACnetGetNPUrangeExceedingValue(IntPtr pParameters);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern byte BACnetSetNPUrangeExceededLimit(IntPtr pParameters, uint exceededLimit);
        [DllImport("bacaccess.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern uint BACnetGetNPUrangeExceededLimit(IntPtr pParameters);

        /// <summary>
        /// Size in bytes of the native structure. The default and copy constructors allocate this
        /// many bytes, and DataSize reports it to the base class.
        /// </summary>
        public const int StructSize = 93;

        /// <summary>
        /// Allocates a new StructSize-byte buffer through the base. Call an Init method or Clone
        /// before reading fields or converting, because the ToLannonex methods dispatch on the
        /// native Tag.
        /// </summary>
        public BACnetNotifParams()
            : base(StructSize, BACnetData.Flags.Nothing)
        {
        }

        /// <summary>
        /// Wraps an existing native structure at the given address instead of allocating one. Every
        /// accessor then reads and writes that memory directly, so the address has to hold a full
        /// structure of this layout.
        /// </summary>
        public BACnetNotifParams(IntPtr NotificationParametersPtr)
            : base(NotificationParametersPtr, BACnetData.Flags.Nothing)
        {
        }

        /// <summary>
        /// Copy constructor: allocates a new buffer of StructSize bytes, then has the native
        /// library clone the source structure into it.
        /// </summary>
        public BACnetNotifParams(BACnetNotifParams notifParams)
            : base(StructSize, BACnetData.Flags.Nothing)
        {
            // A constructor cannot return Clone's Boolean, so this path gives no success value. A
            // null source throws NullReferenceException as soon as its DataPtr is read.
            Clone(notifParams);
        }

        /// <summary>
        /// Throws InvalidOperationException unless the native Tag is OutOfRange. It then reads the
        /// three float fields through their properties and decodes the status flags from the bit
        /// string at StatusFlagsPtr.
        /// </summary>
        public LannonexEventNotifParamsOutOfRange ToLannonexENPOutOfRange()
        {
            if (Tag != BACnetEventType.OutOfRange)
            {
                throw new InvalidOperationException();
            }
            return new LannonexEventNotifParamsOutOfRange(ExceedingValue, BACnetBitString.ToStatusFlags(StatusFlagsPtr),
                                                     Deadband, ExceededLimit);
        }

        /// <summary>
        /// The new state comes from the property-states record that NewStatePtr points at. It does
        /// not come from the life-safety NewState property, which goes through a different native
        /// accessor.
        /// </summary>
        public LannonexEventNotifParamsChangeOfState ToLannonexEventNotifParamsChangeOfState()
        {
            if (Tag != BACnetEventType.ChangeOfState)
            {
                throw new InvalidOperationException();
            }
            return new LannonexEventNotifParamsChangeOfState(BACnetPropertyStates.ToLannonexState(NewStatePtr),
                                                        BACnetBitString.ToStatusFlags(StatusFlagsPtr));
        }

        /// <summary>
        /// Same guard-then-read pattern as the out-of-range conversion, but it reads the reference
        /// value, setpoint and error limit fields.
        /// </summary>
        public LannonexEventNotifParamsFloatingLimit ToLannonexENPFloatingLimit()
        {
            if (Tag != BACnetEventType.FloatingLimit)
            {
                throw new InvalidOperationException();
            }
            return new LannonexEventNotifParamsFloatingLimit(RefValue, BACnetBitString.ToStatusFlags(StatusFlagsPtr),
                                                        SetpointValue, ErrorLimit);
        }

        /// <summary>
        /// Converts a command-failure notification. The stored value type chooses how the raw
        /// memory behind the command and feedback pointers is turned into Lannonex values.
        /// </summary>
        public LannonexEventNotifParamsCommandFailure ToLannonexENPCommandFailure()
        {
            if (Tag != BACnetEventType.CommandFailure)
            {
                throw new InvalidOperationException();
            }
            // The type and both pointers are fetched before the switch. One type governs both
            // reads, so the command and feedback values are always decoded the same way.
            BACnetDataType cmdFailureValueType = GetCmdFailureValueType();
            IntPtr cmdValuePtr = GetCmdValuePtr();
            IntPtr feedbackValuePtr = GetFeedbackValuePtr();

            LannonexType cmdValue = null;
            LannonexType feedbackValue = null;

            switch (cmdFailureValueType)
            {
                // Four bytes are read at each pointer as a signed 32-bit integer, and the result
                // is tagged with the BACnetBinaryPV enum type.
                case BACnetDataType.BACNET_APP_TYPE_ENUMERATED:
                    cmdValue = new LannonexEnumerated(Marshal.ReadInt32(cmdValuePtr), typeof(BACnetBinaryPV));
                    feedbackValue = new LannonexEnumerated(Marshal.ReadInt32(feedbackValuePtr), typeof(BACnetBinaryPV));
                    break;
                case BACnetDataType.BACNET_APP_TYPE_UNSIGNED:
                    // The signed read is reinterpreted as uint. Stored bits 0xFFFFFFFF come back
                    // from ReadInt32 as -1 and become 4294967295 rather than a negative value.
                    cmdValue = new LannonexUnsigned((uint)Marshal.ReadInt32(cmdValuePtr));
                    feedbackValue = new LannonexUnsigned((uint)Marshal.ReadInt32(feedbackValuePtr));
                    break;
                // Any other value type raises ArgumentException, which is a different exception
                // from the InvalidOperationException the Tag guard uses.
                default:
                    throw new ArgumentException("invalid notification params (command-failure)");
            }
            return new LannonexEventNotifParamsCommandFailure(cmdValue, BACnetBitString.ToStatusFlags(StatusFlagsPtr), feedbackValue);
        }

        /// <summary>
        /// Only the two uint notification values go into the result. The device, object and
        /// property references stay in native memory and are not converted.
        /// </summary>
        public LannonexEventNotifParamsBufferReady ToLannonexEventNotifParamsBufferReady()
        {
            if (Tag != BACnetEventType.BufferReady)
            {
                throw new InvalidOperationException();
            }
            return new LannonexEventNotifParamsBufferReady(CurrNotif, PrevNotif);
        }

        /// <summary>
        /// Converts a change-of-reliability notification. It walks the native property-value
        /// records, keeps those that can be expressed as Lannonex values, and adds the reliability
        /// and status flags.
        /// </summary>
        public LannonexEventNotifParamsChangeOfReliability ToLannonexEventNotifParamsChangeOfReliability()
        {
            if (Tag != BACnetEventType.CHANGE_OF_RELIABILITY)
            {
                throw new InvalidOperationException();
            }

            // One wrapper is created over the first record and then moved along the array by
            // rewriting its DataPtr. No separate wrapper is allocated for each native element.
            BACnetPropertyValue propertyValue = new BACnetPropertyValue(PropertyValuesPtr);
            List<LannonexPropValue> propValues = new List<LannonexPropValue>();
            // The count is read once into i. A count of zero skips the loop and yields an empty
            // list, and a count of 3 visits the records at offsets 0, 36 and 72.
            for (uint i = ParametersCount, j = 0; j < i; j++)
            {
                LannonexType lannonexValue;
                // A record whose value cannot be turned into a Lannonex type is skipped, so the
                // list can hold fewer entries than ParametersCount. The pointer still advances in
                // both cases.
                if (propertyValue.Value.TryGetLannonexValue(propertyValue.PropertyID, propertyValue.Index, out lannonexValue))
                {
                    propValues.Add(new LannonexPropValue(propertyValue.PropertyID, propertyValue.Index, lannonexValue));
                }
                // Each step assumes the native property-value records sit back to back at a
                // 36-byte stride; a change in that record size misreads every element after the
                // first.
                propertyValue.DataPtr = propertyValue.DataPtr + 36;
            }
            // Reliability is widened from ushort to int and labelled with the BACnetReliability
            // enum type. The status flags are decoded the same way as in the other conversions.
            return new LannonexEventNotifParamsChangeOfReliability(new LannonexEnumerated((int)Reliability, typeof(BACnetReliability)), BACnetBitString.ToStatusFlags(StatusFlagsPtr), propValues);
        }

        /// <summary>
        /// Each Init method hands the native routine the DataPtr of its wrapper arguments. A null
        /// argument throws NullReferenceException before the call, and the result is true when the
        /// native byte is nonzero.
        /// </summary>
        public Boolean InitCOBitString(BACnetBitString refBitString, BACnetBitString statusFlags)
        {
            return BACnetInitNPCOBitString(DataPtr, refBitString.DataPtr, statusFlags.DataPtr) != 0;
        }

        public Boolean InitCOState(BACnetPropertyStates newState, BACnetBitString statusFlags)
        {
            return BACnetInitNPCOState(DataPtr, newState.DataPtr, statusFlags.DataPtr) != 0;
        }

        public Boolean InitCOVBitString(BACnetBitString changedBits, BACnetBitString statusFlags)
        {
            return BACnetInitNPCOVBitString(DataPtr, changedBits.DataPtr, statusFlags.DataPtr) != 0;
        }

        /// <summary>
        /// The increment is narrowed from double to float, so values needing more than single
        /// precision are rounded before they are stored.
        /// </summary>
        public Boolean InitCOVIncrement(double propIncrement, BACnetBitString statusFlags)
        {
            return BACnetInitNPCOVIncrement(DataPtr, (float)propIncrement, statusFlags.DataPtr) != 0;
        }

        /// <summary>
        /// The command and feedback values are passed as whole property-contents buffers.
        /// ToLannonexENPCommandFailure later reads them back according to the stored value type.
        /// </summary>
        public Boolean InitCmdFailure(BACnetPropContents cmdValue, BACnetBitString statusFlags, BACnetPropContents feedbackValue)
        {
            return BACnetInitNPCmdFailure(DataPtr, cmdValue.DataPtr, statusFlags.DataPtr, feedbackValue.DataPtr) != 0;
        }

        /// <summary>
        /// All three numeric arguments are narrowed to float; only the status flags travel by
        /// pointer.
        /// </summary>
        public Boolean InitFloatingLimit(double refValue, BACnetBitString statusFlags, double setpointValue, double errorLimit)
        {
            return BACnetInitNPFloatingLimit(DataPtr, (float)refValue, statusFlags.DataPtr, (float)setpointValue, (float)errorLimit) != 0;
        }

        public Boolean InitOutOfRange(double exceedingValue, BACnetBitString statusFlags, double deadband, double exceededLimit)
        {
            return BACnetInitNPOutOfRange(DataPtr, (float)exceedingValue, statusFlags.DataPtr, (float)deadband, (float)exceededLimit) != 0;
        }

        /// <summary>
        /// All four arguments are wrappers, and only their buffer addresses reach the native side.
        /// </summary>
        public Boolean InitBufferReady(BACnetObjectID bufferDevice, BACnetObjectID bufferObject, BACnetDateTime prevNotification, BACnetDateTime currNotification)
        {
            return BACnetInitNPBufferReady(DataPtr, bufferDevice.DataPtr, bufferObject.DataPtr, prevNotification.DataPtr, currNotification.DataPtr) != 0;
        }

        /// <summary>
        /// The three life-safety enums go by value, so only statusFlags can cause a null
        /// dereference here.
        /// </summary>
        public Boolean InitCOLifeSafety(BACnetLifeSafetyState newState, BACnetLifeSafetyMode newMode, BACnetBitString statusFlags, BACnetLifeSafetyOperation operationExpected)
        {
            return BACnetInitNPCOLifeSafety(DataPtr, newState, newMode, statusFlags.DataPtr, operationExpected) != 0;
        }

        /// <summary>
        /// extParamCount is passed unchanged together with extParam's buffer address, so the caller
        /// must keep the two consistent.
        /// </summary>
        public Boolean InitExtended(uint vendorID, uint extendedEventType, BACnetNpEParameter extParam, ushort extParamCount)
        {
            return BACnetInitNPExtended(DataPtr, vendorID, extendedEventType, extParam.DataPtr, extParamCount) != 0;
        }

        /// <summary>
        /// The event type is given explicitly here rather than being implied by the method, and
        /// valueCount describes how many values start at values' buffer.
        /// </summary>
        public Boolean InitComplexEventType(BACnetEventType eventType, BACnetPropertyValue values, ushort valueCount)
        {
            return BACnetInitNPComplexEventType(DataPtr, eventType, values.DataPtr, valueCount) != 0;
        }

        /// <summary>
        /// The full reference data pointer is passed, the same pointer that CopyBufferProp uses.
        /// </summary>
        public Boolean InitBufferReady2(BACnetDevObjPropReference bufferProperty, uint prevNotification, uint currNotification)
        {
            return BACnetInitNPBufferReady2(DataPtr, bufferProperty.DataPtr, prevNotification, currNotification) != 0;
        }

        /// <summary>
        /// The uint arguments are passed without narrowing, unlike the float-based range methods.
        /// </summary>
        public Boolean InitUnsignedRange(uint exceedingValue, BACnetBitString statusFlags, uint exceededLimit)
        {
            return BACnetInitNPUnsignedRange(DataPtr, exceedingValue, statusFlags.DataPtr, exceededLimit) != 0;
        }

        /// <summary>
        /// Each Copy method passes this structure together with the caller's wrapper buffer to a
        /// native routine for one field. The wrapper has to be non-null and of the matching type.
        /// </summary>
        public Boolean CopyRefBitString(BACnetBitString refBitString)
        {
            return BACnetCopyNPRefBitString(DataPtr, refBitString.DataPtr) != 0;
        }

        public Boolean CopyStatusFlags(BACnetBitString statusFlags)
        {
            return BACnetCopyNPStatusFlags(DataPtr, statusFlags.DataPtr) != 0;
        }

        public Boolean CopyNewState(BACnetPropertyStates newState)
        {
            return BACnetCopyNPNewState(DataPtr, newState.DataPtr) != 0;
        }

        public Boolean CopyChangedBits(BACnetBitString changedBits)
        {
            return BACnetCopyNPChangedBits(DataPtr, changedBits.DataPtr) != 0;
        }

        public Boolean CopyBufferDev(BACnetObjectID bufferDev)
        {
            return BACnetCopyNPBufferDev(DataPtr, bufferDev.DataPtr) != 0;
        }

        public Boolean CopyBufferObj(BACnetObjectID bufferObj)
        {
            return BACnetCopyNPBufferObj(DataPtr, bufferObj.DataPtr) != 0;
        }

        public Boolean CopyBufferObjPrevNotif(BACnetDateTime prevNotif)
        {
            return BACnetCopyBufferObjNPPrevNotif(DataPtr, prevNotif.DataPtr) != 0;
        }

        public Boolean CopyCurrNotif(BACnetDateTime currNotif)
        {
            return BACnetCopyNPCurrNotif(DataPtr, currNotif.DataPtr) != 0;
        }

        public Boolean CopyBufferProp(BACnetDevObjPropReference bufferProp)
        {
            return BACnetCopyNPBufferProp(DataPtr, bufferProp.DataPtr) != 0;
        }

        /// <summary>
        /// The Clone methods work like the Copy ones but use the native clone routines, which cover
        /// the command value, the feedback value and the complex value array.
        /// </summary>
        public Boolean CloneCmdValue(BACnetPropContents cmdValue)
        {
            return BACnetCloneNPCmdValue(DataPtr, cmdValue.DataPtr) != 0;
        }

        public Boolean CloneFeedbackValue(BACnetPropContents feedbackValue)
        {
            return BACnetCloneNPFeedbackValue(DataPtr, feedbackValue.DataPtr) != 0;
        }

        /// <summary>
        /// valueCount is passed unchanged with the buffer address of values, so the caller must
        /// keep the two consistent.
        /// </summary>
        public Boolean CloneComplexValues(BACnetPropertyValue values, ushort valueCount)
        {
            return BACnetCloneNPComplexValues(DataPtr, values.DataPtr, valueCount) != 0;
        }

        /// <summary>
        /// This buffer is passed as the destination and the source's buffer as the source, in the
        /// order the import's parameters name. The copy constructor relies on that direction.
        /// </summary>
        public Boolean Clone(BACnetNotifParams srcParameters)
        {
            return BACnetCloneNP(DataPtr, srcParameters.DataPtr) != 0;
        }

        /// <summary>
        /// Replaces the extended parameters using the given buffer and count. Like InitExtended, it
        /// passes the count unchanged.
        /// </summary>
        public Boolean SetExtParameters(BACnetNpEParameter extParam, ushort extParamCount)
        {
            return BACnetSetNPExtParameters(DataPtr, extParam.DataPtr, extParamCount) != 0;
        }

        /// <summary>
        /// Reports the fixed size regardless of which constructor was used, including the one that
        /// wraps an existing address.
        /// </summary>
        public override Int32 DataSize
        {
            get
            {
                return StructSize;
            }
        }

        /// <summary>
        /// Read from native memory on each access; it pairs with ComplexValuesPtr.
        /// </summary>
        public ushort ComplexValuesCount
        {
            get
            {
                return BACnetGetNPComplexValuesCount(DataPtr);
            }
        }

        /// <summary>
        /// Read from native memory on every access, so it reflects the latest Init or Clone. Each
        /// ToLannonex conversion reads it once before doing anything else.
        /// </summary>
        public BACnetEventType Tag
        {
            get
            {
                return BACnetGetNPTag(DataPtr);
            }
        }

        /// <summary>
        /// Like Tag, this is read live from the native structure on each access.
        /// </summary>
        public BACnetNPCOVType COVType
        {
            get
            {
                return BACnetGetCOVType(DataPtr);
            }
        }

        public ushort ExtParametersCount
        {
            get
            {
                return BACnetGetNPExtParametersCount(DataPtr);
            }
        }

        /// <summary>
        /// The pointer properties return addresses that the native library computes from DataPtr on
        /// each read. Nothing here wraps or copies them, and callers such as the conversions pass
        /// them straight to decoders.
        /// </summary>
        public IntPtr RefBitStringPtr
        {
            get
            {
                return BACnetGetNPRefBitStringPtr(DataPtr);
            }
        }

        public IntPtr ComplexValuesPtr
        {
            get
            {
                return BACnetGetNPComplexValuesPtr(DataPtr);
            }
        }

        public IntPtr BufferPropPtr
        {
            get
            {
                return BACnetGetNPBufferPropPtr(DataPtr);
            }
        }

        public IntPtr ExtParametersPtr
        {
            get
            {
                return BACnetGetNPExtParametersPtr(DataPtr);
            }
        }

        /// <summary>
        /// Used by every ToLannonex conversion except the buffer-ready one, which has no status
        /// flags.
        /// </summary>
        public IntPtr StatusFlagsPtr
        {
            get
            {
                return BACnetGetNPStatusFlagsPtr(DataPtr);
            }
        }

        public IntPtr NewStatePtr
        {
            get
            {
                return BACnetGetNPNewStatePtr(DataPtr);
            }
        }

        public IntPtr ChangedBitsPtr
        {
            get
            {
                return BACnetGetNPChangedBitsPtr(DataPtr);
            }
        }

        /// <summary>
        /// These three are exposed as methods rather than properties but are read live in the same
        /// way. ToLannonexENPCommandFailure is their caller within this class.
        /// </summary>
        public IntPtr GetCmdValuePtr()
        {
            return BACnetGetNPCmdValuePtr(DataPtr);
        }

        public BACnetDataType GetCmdFailureValueType()
        {
            return BACnetGetNPCmdFailureValueType(DataPtr);
        }

        public IntPtr GetFeedbackValuePtr()
        {
            return BACnetGetNPFeedbackValuePtr(DataPtr);
        }

        public IntPtr BufferDevPtr
        {
            get
            {
                return BACnetGetNPBufferDevPtr(DataPtr);
            }
        }

        public IntPtr BufferObjPtr
        {
            get
            {
                return BACnetGetNPBufferObjPtr(DataPtr);
            }
        }

        public IntPtr PrevNotifPtr
        {
            get
            {
                return BACnetGetNPPrevNotifPtr(DataPtr);
            }
        }

        public IntPtr CurrNotifPtr
        {
            get
            {
                return BACnetGetNPCurrNotifPtr(DataPtr);
            }
        }

        /// <summary>
        /// Setters discard the native byte result, so an assignment reports no success or failure.
        /// The Init methods return that result when it matters.
        /// </summary>
        public double PropIncrement
        {
            get
            {
                return BACnetGetNPPropIncrement(DataPtr);
            }
            set
            {
                BACnetSetNPPropIncrement(DataPtr, (float)value);
            }
        }

        public double RefValue
        {
            get
            {
                return BACnetGetNPRefValue(DataPtr);
            }
            set
            {
                BACnetSetNPRefValue(DataPtr, (float)value);
            }
        }

        public double SetpointValue
        {
            get
            {
                return BACnetGetNPSetpointValue(DataPtr);
            }
            set
            {
                BACnetSetNPSetpointValue(DataPtr, (float)value);
            }
        }

        public double ErrorLimit
        {
            get
            {
                return BACnetGetNPErrorLimit(DataPtr);
            }
            set
            {
                BACnetSetNPErrorLimit(DataPtr, (float)value);
            }
        }

        /// <summary>
        /// This is the float exceeding value read by the out-of-range conversion. The uint version
        /// lives in URangeExceedingValue.
        /// </summary>
        public double ExceedingValue
        {
            get
            {
                return BACnetGetNPExceedingValue(DataPtr);
            }
            set
            {
                BACnetSetNPExceedingValue(DataPtr, (float)value);
            }
        }

        public double Deadband
        {
            get
            {
                return BACnetGetNPDeadband(DataPtr);
            }
            set
            {
                BACnetSetNPDeadband(DataPtr, (float)value);
            }
        }

        public double ExceededLimit
        {
            get
            {
                return BACnetGetNPExceededLimit(DataPtr);
            }
            set
            {
                BACnetSetNPExceededLimit(DataPtr, (float)value);
            }
        }

        /// <summary>
        /// The life-safety state is passed as an enum value. It is separate from the record at
        /// NewStatePtr that the change-of-state conversion reads.
        /// </summary>
        public BACnetLifeSafetyState NewState
        {
            get
            {
                return BACnetGetNPNewState(DataPtr);
            }
            set
            {
                BACnetSetNPNewState(DataPtr, value);
            }
        }

        public BACnetLifeSafetyMode NewMode
        {
            get
            {
                return BACnetGetNPNewMode(DataPtr);
            }
            set
            {
                BACnetSetNPNewMode(DataPtr, value);
            }
        }

        public BACnetLifeSafetyOperation OperationExpected
        {
            get
            {
                return BACnetGetNPOperationExpected(DataPtr);
            }
            set
            {
                BACnetSetNPOperationExpected(DataPtr, value);
            }
        }

        public uint VendorID
        {
            get
            {
                return BACnetGetNPVendorID(DataPtr);
            }
            set
            {
                BACnetSetNPVendorID(DataPtr, value);
            }
        }

        public uint ExtendedEventType
        {
            get
            {
                return BACnetGetNPExtendedEventType(DataPtr);
            }
            set
            {
                BACnetSetNPExtendedEventType(DataPtr, value);
            }
        }

        /// <summary>
        /// The uint pair the buffer-ready conversion reads, of the same type that InitBufferReady2
        /// takes. PrevNotifPtr and CurrNotifPtr are separate pointer accessors.
        /// </summary>
        public uint PrevNotif
        {
            get
            {
                return BACnetGetNPPrevNotif(DataPtr);
            }
            set
            {
                BACnetSetNPPrevNotif(DataPtr, value);
            }
        }

        public uint CurrNotif
        {
            get
            {
                return BACnetGetNPCurrNotif(DataPtr);
            }
            set
            {
                BACnetSetNPCurrNotif(DataPtr, value);
            }
        }

        /// <summary>
        /// Unsigned counterparts of ExceedingValue and ExceededLimit, with no float rounding on
        /// either get or set.
        /// </summary>
        public uint URangeExceedingValue
        {
            get
            {
                return BACnetGetNPUrangeExceedingValue(DataPtr);
            }
            set
            {
                BACnetSetNPUrangeExceedingValue(DataPtr, value);
            }
        }

        public uint URangeExceededLimit
        {
            get
            {
                return BACnetGetNPUrangeExceededLimit(DataPtr);
            }
            set
            {
                BACnetSetNPUrangeExceededLimit(DataPtr, value);
            }
        }

        /// <summary>
        /// Read-only. The change-of-reliability conversion turns it into a BACnetReliability
        /// enumerated value.
        /// </summary>
        public ushort Reliability
        {
            get
            {
                return BACnetGetNPReliability(DataPtr);
            }
        }

        /// <summary>
        /// Number of property-value records at PropertyValuesPtr. It is the loop bound when the
        /// change-of-reliability conversion walks them.
        /// </summary>
        public ushort ParametersCount
        {
            get
            {
                return BACnetGetNPParametersCount(DataPtr);
            }
        }

        /// <summary>
        /// Address of the first of those records, which the conversion then steps through one
        /// fixed-size record at a time.
        /// </summary>
        public IntPtr PropertyValuesPtr
        {
            get
            {
                return BACnetGetNPPropertyValuesPtr(DataPtr);
            }
        }
    }
}
