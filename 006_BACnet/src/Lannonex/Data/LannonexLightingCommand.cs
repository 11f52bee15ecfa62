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

		public BACnetLightingOperation Operation { get; set; }

		public double? TargetLevel { get; set; }

		public double? RampRate { get; set; }

		public double? StepIncrement { get; set; }

		public uint? FadeTime { get; set; }

		public uint? Priority { get; set; }

		private const int _Size = 0;
	}
}
