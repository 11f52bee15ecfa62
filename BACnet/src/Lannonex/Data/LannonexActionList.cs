/*
 * Wraps the array of action commands in a one-slot sequence, exposed through ActionCommands.
 */
using System;

namespace Lannonex.Data {
	/// <summary>
	/// The commands of one action of a command object.
	/// </summary>
	[Serializable]
	public sealed class LannonexActionList : LannonexSequence {

		/// <summary>
		/// Starts with an empty array, so ActionCommands is not null on a freshly built list.
		/// </summary>
		public LannonexActionList()
			: this(new LannonexArray<LannonexActionCommand>()) {
		}

		public LannonexActionList(LannonexArray<LannonexActionCommand> actionCommands)
			: base(_Size) {
			ActionCommands = actionCommands;
		}

		public override BACnetAppDataType AppDataType {
			get { return BACnetAppDataType.BACNET_APP_ACTIONERS; }
		}

		public LannonexArray<LannonexActionCommand> ActionCommands {
			// Gives null if the slot holds anything other than a LannonexArray of
			// LannonexActionCommand.
			get { return Values[_ActionCommands] as LannonexArray<LannonexActionCommand>; }
			set { Values[_ActionCommands] = value; }
		}

		private const int _Size = 1;
		private const int _ActionCommands = 0;
	}
}
