/*
 * Wraps an 8-byte native property-states value, a tagged union whose Tag says which member it
 * currently holds, with all reads and writes going through bacaccess.dll. Each typed getter reads
 * Tag first and throws InvalidOperationException unless it matches, then reads the member
 * natively. Setters pass the value straight to the native library without any check.
 * ToLannonexState turns the current value into a Lannonex type by switching on Tag, and GetEntries
 * goes the other way, writing a Lannonex array into one contiguous native block and returning one
 * wrapper per slot. Both directions throw NotImplementedException for kinds their switches do not
 * list.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using BACnet.Types;
using Lannonex.Data;

namespace BACnet.Access
{
    public sealed class BACnetPropertyStates : BACnetData
    {
        public const int StructSize = 8;

        /// <summary>
        /// Init and copy entry points; like every bool-returning import here, their results are
        /// marshalled as a single byte (U1).
        /// </summary>
        [DllImport("bacaccess.dll")]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool BACnetInitPropStates(IntPtr pStates);

        [DllImport("bacaccess.dll")]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool BACnetCopyPropStates(IntPtr pDestStates, IntPtr pSrcStates);

        /// <summary>
        /// Reads the discriminant that says which union member the struct holds; every guarded
        /// getter below calls it before its own native read.
        /// </summary>
        [DllImport("bacaccess.dll")]
        private static extern BACnetPropStatesType BACnetGetPropStatesTag(IntPtr pStates);

        /// <summary>
        /// The bool parameter is marshalled as one byte as well, matching the U1 return convention.
        /// </summary>
        [DllImport("bacaccess.dll")]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool BACnetSetPropStatesBoolean(IntPtr pStates, [MarshalAs(UnmanagedType.U1)] bool state);

        [DllImport("bacaccess.dll")]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool BACnetGetPropStatesBoolean(IntPtr pStates);

        /// <summary>
        /// From here, each union member has its own Set/Get pair taking only the pointer, so
        /// choosing the getter that matches the tag is left to the managed properties, which check
        /// Tag first.
        /// </summary>
        [DllImport("bacaccess.dll")]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool BACnetSetPropStatesBinary(IntPtr pStates, BACnetBinaryPV state);

        [DllImport("bacaccess.dll")]
        private static extern BACnetBinaryPV BACnetGetPropStatesBinary(IntPtr pStates);

        [DllImport("bacaccess.dll")]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool BACnetSetPropStatesEvType(IntPtr pStates, BACnetEventType state);

        [DllImport("bacaccess.dll")]
        private static extern BACnetEventType BACnetGetPropStatesEvType(IntPtr pStates);

        [DllImport("bacaccess.dll")]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool BACnetSetPropStatesPolarity(IntPtr pStates, BACnetPolarity state);

        [DllImport("bacaccess.dll")]
        private static extern BACnetPolarity BACnetGetPropStatesPolarity(IntPtr pStates);

        [DllImport("bacaccess.dll")]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool BACnetSetPropStatesPrgReq(IntPtr pStates, BACnetProgramRequest state);

        [DllImport("bacaccess.dll")]
        private static extern BACnetProgramRequest BACnetGetPropStatesPrgReq(IntPtr pStates);

        [DllImport("bacaccess.dll")]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool BACnetSetPropStatesPrgState(IntPtr pStates, BACnetProgramState state);

        [DllImport("bacaccess.dll")]
        private static extern BACnetProgramState BACnetGetPropStatesPrgState(IntPtr pStates);

        [DllImport("bacaccess.dll")]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool BACnetSetPropStatesHaltReason(IntPtr pStates, BACnetProgramError state);

        [DllImport("bacaccess.dll")]
        private static extern BACnetProgramError BACnetGetPropStatesHaltReason(IntPtr pStates);

        [DllImport("bacaccess.dll")]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool BACnetSetPropStatesReliability(IntPtr pStates, BACnetReliability state);

        [DllImport("bacaccess.dll")]
        private static extern BACnetReliability BACnetGetPropStatesReliability(IntPtr pStates);

        [DllImport("bacaccess.dll")]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool BACnetSetPropStatesEvState(IntPtr pStates, BACnetEventState state);

        [DllImport("bacaccess.dll")]
        private static extern BACnetEventState BACnetGetPropStatesEvState(IntPtr pStates);

        [DllImport("bacaccess.dll")]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool BACnetSetPropStatesDevStatus(IntPtr pStates, BACnetDeviceStatus state);

        [DllImport("bacaccess.dll")]
        private static extern BACnetDeviceStatus BACnetGetPropStatesDevStatus(IntPtr pStates);

        [DllImport("bacaccess.dll")]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool BACnetSetPropStatesUnits(IntPtr pStates, BACnetEngineeringUnits state);

        [DllImport("bacaccess.dll")]
        private static extern BACnetEngineeringUnits BACnetGetPropStatesUnits(IntPtr pStates);

        /// <summary>
        /// The unsigned member crosses the boundary as a 32-bit uint and maps to LannonexUnsigned
        /// on the managed side.
        /// </summary>
        [DllImport("bacaccess.dll")]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool BACnetSetPropStatesUnsigned(IntPtr pStates, uint state);

        [DllImport("bacaccess.dll")]
        private static extern uint BACnetGetPropStatesUnsigned(IntPtr pStates);

        [DllImport("bacaccess.dll")]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool BACnetSetPropStatesSafetyMode(IntPtr pStates, BACnetLifeSafetyMode state);

        [DllImport("bacaccess.dll")]
        private static extern BACnetLifeSafetyMode BACnetGetPropStatesSafetyMode(IntPtr pStates);

        [DllImport("bacaccess.dll")]
        [return: MarshalAs(UnmanagedType.U1)]
        private static extern bool BACnetSetPropStatesSafetyState(IntPtr pStates, BACnetLifeSafetyState state);

        [DllImport("bacaccess.dll")]
        private static extern BACnetLifeSafetyState BACnetGetPropStatesSafetyState(IntPtr pStates);

        /// <summary>
        /// Unlike the pointer and copy constructors, this one runs the native Init so a new value
        /// has been initialised before any member is read or written.
        /// </summary>
        public BACnetPropertyStates()
            : base(StructSize, Flags.Nothing)
        {
            this.Init();
        }

        /// <summary>
        /// Wraps an existing struct at the given address; nothing is initialised or copied, so the
        /// tag and value are read as they already stand.
        /// </summary>
        public BACnetPropertyStates(IntPtr propertyStatesPtr)
            : base(propertyStatesPtr, Flags.Nothing)
        {
        }

        /// <summary>
        /// Copy fills this struct natively from srcPropStates with no Init beforehand;
        /// srcPropStates must not be null, because its DataPtr is read.
        /// </summary>
        public BACnetPropertyStates(BACnetPropertyStates srcPropStates)
            : base(StructSize, Flags.Nothing)
        {
            this.Copy(srcPropStates);
        }

        public static LannonexType ToLannonexState(IntPtr propStatesPtr)
        {
            // The wrapper is disposed before the caller uses the result, so ToLannonexState has to
            // return values already read out of native memory.
            using (BACnetPropertyStates state = new BACnetPropertyStates(propStatesPtr))
                return state.ToLannonexState();
        }

        /// <summary>
        /// Maps each tag to the matching Lannonex type; every enumerated variant becomes a LannonexEnumerated
        /// carrying its own enum type, which GetEntries relies on to find the setter again.
        /// </summary>
        public LannonexType ToLannonexState()
        {
            // Tag is read once for the switch, and each property getter then reads and checks it
            // again. Example: a struct tagged Polarity takes the Polarity case and yields a
            // LannonexEnumerated built from a BACnetPolarity value.
            switch (this.Tag)
            {
                case BACnetPropStatesType.BinaryValue:      return new LannonexEnumerated(this.BinaryValue);
                // UnsignedValue and BooleanValue are the only cases that map to non-enumerated
                // Lannonex types; GetEntries reverses them through the Unsigned and Boolean
                // application types.
                case BACnetPropStatesType.UnsignedValue:    return new LannonexUnsigned(this.UnsignedValue);
                case BACnetPropStatesType.BooleanValue:     return new LannonexBoolean(this.BooleanValue);
                case BACnetPropStatesType.EventType:        return new LannonexEnumerated(this.EventType);
                case BACnetPropStatesType.Polarity:         return new LannonexEnumerated(this.Polarity);
                case BACnetPropStatesType.ProgramRequest:   return new LannonexEnumerated(this.ProgramRequest);
                case BACnetPropStatesType.ProgramState:     return new LannonexEnumerated(this.ProgramState);
                case BACnetPropStatesType.HaltReason:       return new LannonexEnumerated(this.HaltReason);
                case BACnetPropStatesType.Reliability:      return new LannonexEnumerated(this.Reliability);
                case BACnetPropStatesType.EventState:       return new LannonexEnumerated(this.EventState);
                case BACnetPropStatesType.DeviceStatus:     return new LannonexEnumerated(this.DeviceStatus);
                case BACnetPropStatesType.Units:            return new LannonexEnumerated(this.Units);
                case BACnetPropStatesType.SafetyMode:       return new LannonexEnumerated(this.SafetyMode);
                case BACnetPropStatesType.SafetyState:      return new LannonexEnumerated(this.SafetyState);
                // Any tag not listed above raises NotImplementedException with the tag's name as
                // the message.
                default: throw new NotImplementedException(this.Tag.ToString());
            }
        }

        public bool Init()
        {
            // Returns the native init call's success flag unchanged.
            return BACnetInitPropStates(this.DataPtr);
        }

        public bool Copy(BACnetPropertyStates srcStates)
        {
            // Returns the native copy call's success flag unchanged.
            return BACnetCopyPropStates(this.DataPtr, srcStates.DataPtr);
        }

        public override BACnetDataType DataType
        {
            // Overrides the base member to report PropertyStates as this wrapper's data kind.
            get { return BACnetDataType.PropertyStates; }
        }

        public override int DataSize
        {
            // Fixed at StructSize; GetEntries advances through its block by the same amount.
            get { return StructSize; }
        }

        /// <summary>
        /// Builds one native property-states entry per Lannonex item inside a single block from
        /// Marshal.AllocHGlobal. The returned wrappers point into that block, so it has to stay
        /// allocated for as long as they are used.
        /// </summary>
        public static BACnetPropertyStates[] GetEntries(ILannonexArray<LannonexType> propertyStatesArray)
        {
            List<BACnetPropertyStates> result = new List<BACnetPropertyStates>();
            // For an empty input nothing is allocated and an empty array is returned.
            if (propertyStatesArray.Count > 0)
            {
                // One contiguous block of StructSize times Count bytes; with 3 items that is 24
                // bytes, and the entries start at offsets 0, 8 and 16.
                IntPtr subPtr = Marshal.AllocHGlobal(StructSize * propertyStatesArray.Count);
                foreach (LannonexType token in propertyStatesArray.Items)
                {
                    // The wrapper takes the current slot's address, so each setter below writes
                    // its value directly into the block.
                    BACnetPropertyStates predElement = new BACnetPropertyStates(subPtr);
                    // The item's application type chooses which member to write; the only types
                    // accepted are Unsigned, Boolean and Enumerated.
                    switch (token.AppDataType)
                    {
                        case LannonexType.BACnetAppDataType.Unsigned:
                            // The casts rely on AppDataType agreeing with the token's concrete
                            // class; if they disagree, the cast throws InvalidCastException.
                            predElement.UnsignedValue = ((LannonexUnsigned)token).Value;
                            break;
                        case LannonexType.BACnetAppDataType.Boolean:
                            predElement.BooleanValue = ((LannonexBoolean)token).Value;
                            break;
                        case LannonexType.BACnetAppDataType.Enumerated:
                            {
                                LannonexEnumerated e = (LannonexEnumerated)token;
                                // Picks the setter from the Lannonex enum's runtime type, the reverse
                                // of ToLannonexState; any enum type not listed throws.
                                if (e.EnumType == typeof(BACnetBinaryPV))
                                    predElement.BinaryValue = (BACnetBinaryPV)e.EnumValue;
                                else if (e.EnumType == typeof(BACnetEventType))
                                    predElement.EventType = (BACnetEventType)e.EnumValue;
                                else if (e.EnumType == typeof(BACnetPolarity))
                                    predElement.Polarity = (BACnetPolarity)e.EnumValue;
                                else if (e.EnumType == typeof(BACnetProgramRequest))
                                    predElement.ProgramRequest = (BACnetProgramRequest)e.EnumValue;
                                else if (e.EnumType == typeof(BACnetProgramState))
                                    predElement.ProgramState = (BACnetProgramState)e.EnumValue;
                                else if (e.EnumType == typeof(BACnetProgramError))
                                    predElement.HaltReason = (BACnetProgramError)e.EnumValue;
                                else if (e.EnumType == typeof(BACnetReliability))
                                    predElement.Reliability = (BACnetReliability)e.EnumValue;
                                else if (e.EnumType == typeof(BACnetEventState))
                                    predElement.EventState = (BACnetEventState)e.EnumValue;
                                else if (e.EnumType == typeof(BACnetDeviceStatus))
                                    predElement.DeviceStatus = (BACnetDeviceStatus)e.EnumValue;
                                else if (e.EnumType == typeof(BACnetEngineeringUnits))
                                    predElement.Units = (BACnetEngineeringUnits)e.EnumValue;
                                else if (e.EnumType == typeof(BACnetLifeSafetyMode))
                                    predElement.SafetyMode = (BACnetLifeSafetyMode)e.EnumValue;
                                else if (e.EnumType == typeof(BACnetLifeSafetyState))
                                    predElement.SafetyState = (BACnetLifeSafetyState)e.EnumValue;
                                else
                                    throw new NotImplementedException(e.EnumType.ToString());
                            }
                            break;
                        default:
                            // Any other application type aborts the whole conversion with
                            // NotImplementedException, and no array is returned.
                            throw new NotImplementedException(token.AppDataType.ToString());
                    }
                    result.Add(predElement);
                    // Moves to the next slot; the step must equal StructSize, or entries would
                    // overlap or leave gaps in the block.
                    subPtr += StructSize;
                }
            }
            // Entries keep the order in which Items enumerates them, so index i of the result
            // corresponds to the i-th item.
            return result.ToArray();
        }

        public BACnetPropStatesType Tag
        {
            // Read from native memory on every access and never cached, so it reflects the latest
            // native write.
            get { return BACnetGetPropStatesTag(this.DataPtr); }
        }

        public bool BooleanValue
        {
            get 
            {
                // Reading a member other than the one the tag names throws
                // InvalidOperationException, so callers should check Tag first or go through
                // ToLannonexState.
                if (this.Tag != BACnetPropStatesType.BooleanValue)
                    throw new InvalidOperationException();
                return BACnetGetPropStatesBoolean(this.DataPtr);
            }
            // The setter writes without a tag check, and the native call's bool result is not
            // passed back to the caller.
            set { BACnetSetPropStatesBoolean(this.DataPtr, value); }
        }

        public BACnetBinaryPV BinaryValue
        {
            get 
            {
                if (this.Tag != BACnetPropStatesType.BinaryValue)
                    throw new InvalidOperationException();
                return BACnetGetPropStatesBinary(this.DataPtr);
            }
            set { BACnetSetPropStatesBinary(this.DataPtr, value); }
        }

        public BACnetEventType EventType
        {
            get 
            {
                if (this.Tag != BACnetPropStatesType.EventType)
                    throw new InvalidOperationException();
                return BACnetGetPropStatesEvType(this.DataPtr);
            }
            set { BACnetSetPropStatesEvType(this.DataPtr, value); }
        }

        public BACnetPolarity Polarity
        {
            get 
            {
                if (this.Tag != BACnetPropStatesType.Polarity)
                    throw new InvalidOperationException();
                return BACnetGetPropStatesPolarity(this.DataPtr);
            }
            set { BACnetSetPropStatesPolarity(this.DataPtr, value); }
        }

        public BACnetProgramRequest ProgramRequest
        {
            get
            {
                if (this.Tag != BACnetPropStatesType.ProgramRequest)
                    throw new InvalidOperationException();
                return BACnetGetPropStatesPrgReq(this.DataPtr);
            }
            set { BACnetSetPropStatesPrgReq(this.DataPtr, value); }
        }

        public BACnetProgramState ProgramState
        {
            get
            {
                if (this.Tag != BACnetPropStatesType.ProgramState)
                    throw new InvalidOperationException();
                return BACnetGetPropStatesPrgState(this.DataPtr);
            }
            set { BACnetSetPropStatesPrgState(this.DataPtr, value); }
        }

        /// <summary>
        /// The halt reason is stored as a BACnetProgramError value, which is why GetEntries maps
        /// that enum type to this member.
        /// </summary>
        public BACnetProgramError HaltReason
        {
            get
            {
                if (this.Tag != BACnetPropStatesType.HaltReason)
                    throw new InvalidOperationException();
                return BACnetGetPropStatesHaltReason(this.DataPtr);
            }
            set { BACnetSetPropStatesHaltReason(this.DataPtr, value); }
        }

        public BACnetReliability Reliability
        {
            get
            {
                if (this.Tag != BACnetPropStatesType.Reliability)
                    throw new InvalidOperationException();
                return BACnetGetPropStatesReliability(this.DataPtr);
            }
            set { BACnetSetPropStatesReliability(this.DataPtr, value); }
        }

        public BACnetEventState EventState
        {
            get
            {
                if (this.Tag != BACnetPropStatesType.EventState)
                    throw new InvalidOperationException();
                return BACnetGetPropStatesEvState(this.DataPtr);
            }
            set { BACnetSetPropStatesEvState(this.DataPtr, value); }
        }

        public BACnetDeviceStatus DeviceStatus
        {
            get
            {
                if (this.Tag != BACnetPropStatesType.DeviceStatus)
                    throw new InvalidOperationException();
                return BACnetGetPropStatesDevStatus(this.DataPtr);
            }
            set { BACnetSetPropStatesDevStatus(this.DataPtr, value); }
        }

        /// <summary>
        /// GetEntries maps BACnetEngineeringUnits to this member, and ToLannonexState wraps it as a
        /// LannonexEnumerated.
        /// </summary>
        public BACnetEngineeringUnits Units
        {
            get
            {
                if (this.Tag != BACnetPropStatesType.Units)
                    throw new InvalidOperationException();
                return BACnetGetPropStatesUnits(this.DataPtr);
            }
            set { BACnetSetPropStatesUnits(this.DataPtr, value); }
        }

        /// <summary>
        /// Same guard pattern as the enumerated members: the getter throws unless Tag is
        /// UnsignedValue.
        /// </summary>
        public uint UnsignedValue
        {
            get
            {
                if (this.Tag != BACnetPropStatesType.UnsignedValue)
                    throw new InvalidOperationException();
                return BACnetGetPropStatesUnsigned(this.DataPtr);
            }
            set { BACnetSetPropStatesUnsigned(this.DataPtr, value); }
        }

        public BACnetLifeSafetyMode SafetyMode
        {
            get
            {
                if (this.Tag != BACnetPropStatesType.SafetyMode)
                    throw new InvalidOperationException();
                return BACnetGetPropStatesSafetyMode(this.DataPtr);
            }
            set { BACnetSetPropStatesSafetyMode(this.DataPtr, value); }
        }

        /// <summary>
        /// Last of the guarded members; like every getter above, it checks Tag before the native
        /// read, and its setter writes unconditionally.
        /// </summary>
        public BACnetLifeSafetyState SafetyState
        {
            get
            {
                if (this.Tag != BACnetPropStatesType.SafetyState)
                    throw new InvalidOperationException();
                return BACnetGetPropStatesSafetyState(this.DataPtr);
            }
            set { BACnetSetPropStatesSafetyState(this.DataPtr, value); }
        }
    }

}
