/*
 * Pairs a recipient with a process identifier in two slots of the base sequence.
 */
using System;

namespace Lannonex.Data {
	/// <summary>
	/// A notification recipient with its process identifier.
	/// </summary>
	[Serializable]
	public sealed class LannonexRecipientProcess : LannonexSequence {

		public LannonexRecipientProcess()
			: base(_Size) {
		}

		public LannonexRecipientProcess(LannonexRecipient recipient, uint processID)
			: base(_Size) {
			Recipient = recipient;
			ProcessID = processID;
		}

		public override BACnetAppDataType AppDataType {
			get { return BACnetAppDataType.RecipientProcess; }
		}

		public LannonexRecipient Recipient {
			get { return Values[_Recipient] as LannonexRecipient; }
			set { Values[_Recipient] = value; }
		}

		/// <summary>
		/// Reads 0 when the slot is empty, so an unset identifier cannot be told from a real 0; the
		/// setter always wraps the number in a new LannonexUnsigned.
		/// </summary>
		public uint ProcessID {
			get { var v = Values[_ProcessID] as LannonexUnsigned; return v == null ? 0 : v.Value; }
			set { Values[_ProcessID] = new LannonexUnsigned(value); }
		}

		private const int _Size = 2;
		private const int _Recipient = 0;
		private const int _ProcessID = 1;
	}
}
