/*
 * Models a BACnet destination as a fixed seven-slot sequence in which each typed property reads
 * and writes one slot through its index constant. Getters for object-valued slots create a default
 * value on first read (a bit string typed by day-of-week or event-transition bits, an empty time,
 * or a recipient) and store it, so an unset slot never reads as null. Their setters reject null.
 * Integer and boolean slots are wrapped in LannonexInteger and LannonexBoolean on write and read
 * as 0 and false while empty. The parameterless constructor leaves every slot empty until it is
 * read or set.
 */
using System;
using System.Xml.Serialization;


namespace Lannonex.Data {
	[Serializable()]
	[XmlRoot("LannonexDestination")]
	[XmlInclude(typeof(LannonexObjectIdentifier))]
	[XmlInclude(typeof(LannonexAddress))]
	public sealed class LannonexDestination : Lannonex.Data.LannonexSequence {
	
		/// <summary>
		/// The size must be larger than the highest index constant below (6); otherwise the last
		/// property would address a slot past the end.
		/// </summary>
		private const int _Size = 7;

		private const int _ValidDays = 0;
		private const int _FromTime = 1;
		private const int _ToTime = 2;
		private const int _Recipient = 3;
		private const int _ProcessId = 4;
		private const int _ConfFlag = 5;
		private const int _Transitions = 6;

		
		public LannonexDestination()
			: base(_Size) {
		}
		public LannonexDestination(
			LannonexBitString validDays
			, LannonexTime fromTime, LannonexTime toTime
			, LannonexRecipient recipient
			, int processId
			, bool confFlag
			, LannonexBitString eventTransitions
			)
			: base(_Size) {
			
			// Assigning through the properties applies their null checks, so a null bit string,
			// time or recipient argument throws ArgumentNullException here.
			this.ValidDays = validDays;
			this.FromTime = fromTime;
			this.ToTime = toTime;
			this.Recipient = recipient;
			this.ProcessId = processId;
			this.ConfFlag = confFlag;
			this.EventTransitions = eventTransitions;
		}

		/// <summary>
		/// BACnet type
		/// </summary>
		public override BACnetAppDataType AppDataType {
			get { return (BACnetAppDataType.Destination); }
		}

		[XmlIgnore()]	// serialized as ValidDays
		public LannonexBitString ValidDays {
			get {
				// The new bit string is stored in the slot before it is returned, so changes made
				// to the returned object persist in this destination.
				if (Values[_ValidDays] == null)
					Values[_ValidDays] = new LannonexBitString(typeof(BACnet.Types.BACnetDayOfWeekBits));
				return ((LannonexBitString)Values[_ValidDays]);
			}
			set {
				if (value == null)
					throw new System.ArgumentNullException("validDays");
				Values[_ValidDays] = value;
			}
		}
		[XmlIgnore()]	// serialized as FromTime
		public LannonexTime FromTime {
			get {
				if (Values[_FromTime] == null)
					Values[_FromTime] = new LannonexTime();
				return ((LannonexTime)Values[_FromTime]);
			}
			set {
				if (value == null)
					throw new System.ArgumentNullException("fromTime");
				Values[_FromTime] = value;
			}
		}
		[XmlIgnore()]	// serialized as ToTime
		public LannonexTime ToTime {
			get {
				if (Values[_ToTime] == null)
					Values[_ToTime] = new LannonexTime();
				return ((LannonexTime)Values[_ToTime]);
			}
			set {
				if (value == null)
					throw new System.ArgumentNullException("toTime");
				Values[_ToTime] = value;
			}
		}
		[XmlIgnore()]	// serialized as Recipient
		public Lannonex.Data.LannonexRecipient Recipient {
			get {
				if (Values[_Recipient] == null)
					Values[_Recipient] = new LannonexRecipient();
				return ((LannonexRecipient)Values[_Recipient]);
			}
			set {
				if (value == null)
					throw new System.ArgumentNullException("recipient");
				Values[_Recipient] = value;
			}
		}
		[XmlIgnore()] // serialized as ProcessId
		public int ProcessId {
			get {
				// An empty slot reads as 0 without storing anything, unlike the object-valued
				// getters.
				if (Values[_ProcessId] == null)
					return (0);
				return ((Values[_ProcessId] as LannonexInteger).Value);
			}
			set {
				// Each set stores a new LannonexInteger wrapper instead of changing an existing
				// one.
				Values[_ProcessId] = new LannonexInteger(value);
			}
		}
		[XmlIgnore()]	// serialized as ConfFlag
		public bool ConfFlag {
			get {
				if (Values[_ConfFlag] == null)
					return (false);
				return ((Values[_ConfFlag] as LannonexBoolean).Value);
			}
			set {
				Values[_ConfFlag] = new LannonexBoolean(value);
			}
		}
		[XmlIgnore()]	// serialized as EventTransitions
		public LannonexBitString EventTransitions {
			get {
				if (Values[_Transitions] == null)
					Values[_Transitions] = new LannonexBitString(typeof(BACnet.Types.BACnetEventTransitionBits));
				return ((LannonexBitString)Values[_Transitions]);
			}
			set {
				if (value == null)
					throw new System.ArgumentNullException("eventTransitions");
				Values[_Transitions] = value;
			}
		}
	}	// class LannonexDestination
}	// namespace Lannonex.Data
