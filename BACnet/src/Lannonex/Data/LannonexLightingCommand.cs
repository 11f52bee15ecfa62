/*
 * Stores a lighting command in six sequence slots and converts between plain .NET values and the
 * library's wrapper types on each access. Every field except Operation is nullable. A null value
 * clears its slot, so a later read returns null. Target level, ramp rate and step increment are
 * stored as LannonexReal, and fade time and priority as LannonexUnsigned.
 */
using System;
using BACnet.Types;

namespace Lannonex.Data {
	/// <summary>
	/// A lighting command: the operation and its optional target level, ramp rate, step
	/// increment, fade time and priority.
	/// </summary>
	[Serializable]
	public sealed class LannonexLightingCommand : LannonexSequence {

		public LannonexLightingCommand()
			: base(_Size) {
		}

		/// <summary>
		/// A null optional argument leaves its slot empty instead of storing zero.
		/// </summary>
		public LannonexLightingCommand(BACnetLightingOperation operation, double? targetLevel, double? rampRate,
			double? stepIncrement, uint? fadeTime, uint? priority)
			: base(_Size) {
			Operation = operation;
			TargetLevel = targetLevel;
			RampRate = rampRate;
			StepIncrement = stepIncrement;
			FadeTime = fadeTime;
			Priority = priority;
		}

		public override BACnetAppDataType AppDataType {
			get { return BACnetAppDataType.BACNET_APP_LIGHTING_COMMAND; }
		}

		public override BasicTypes BasicType {
			get { return BasicTypes.Complex; }
		}

		public BACnetLightingOperation Operation {
			// An empty slot reads as the enum default, the value 0. This cannot be told apart from
			// an operation stored with value 0.
			get { return Values[_Operation] == null ? default(BACnetLightingOperation) : (BACnetLightingOperation)((LannonexEnumerated)Values[_Operation]).EnumValue; }
			set { Values[_Operation] = new LannonexEnumerated((int)value, typeof(BACnetLightingOperation)); }
		}

		public double? TargetLevel {
			// The as cast also gives null when the slot holds another wrapper type, so a
			// mismatched value reads as absent instead of throwing. The other nullable getters
			// behave the same way.
			get { var v = Values[_TargetLevel] as LannonexReal; return v == null ? (double?)null : v.Value; }
			set { Values[_TargetLevel] = value.HasValue ? new LannonexReal(value.Value) : null; }
		}

		public double? RampRate {
			get { var v = Values[_RampRate] as LannonexReal; return v == null ? (double?)null : v.Value; }
			set { Values[_RampRate] = value.HasValue ? new LannonexReal(value.Value) : null; }
		}

		public double? StepIncrement {
			get { var v = Values[_StepIncrement] as LannonexReal; return v == null ? (double?)null : v.Value; }
			set { Values[_StepIncrement] = value.HasValue ? new LannonexReal(value.Value) : null; }
		}

		public uint? FadeTime {
			get { var v = Values[_FadeTime] as LannonexUnsigned; return v == null ? (uint?)null : v.Value; }
			set { Values[_FadeTime] = value.HasValue ? new LannonexUnsigned(value.Value) : null; }
		}

		public uint? Priority {
			get { var v = Values[_Priority] as LannonexUnsigned; return v == null ? (uint?)null : v.Value; }
			set { Values[_Priority] = value.HasValue ? new LannonexUnsigned(value.Value) : null; }
		}

		/// <summary>
		/// The slot indices follow the constructor's parameter order, from 0 for Operation to 5 for
		/// Priority.
		/// </summary>
		private const int _Size = 6;
		private const int _Operation = 0;
		private const int _TargetLevel = 1;
		private const int _RampRate = 2;
		private const int _StepIncrement = 3;
		private const int _FadeTime = 4;
		private const int _Priority = 5;
	}
}
