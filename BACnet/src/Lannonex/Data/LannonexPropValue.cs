/*
 * Models a BACnet property value as a fixed three-slot sequence that holds the property
 * identifier, an optional array index and the value itself. Typed properties read and write those
 * slots of the base Values list, and create the identifier and index slots the first time they are
 * read. An index of -1 means no array index applies, and the constructors that take no index pass
 * -1.
 */
using System;
using System.Xml.Serialization;

namespace Lannonex.Data
{
	/// <summary>
	/// These includes let XmlSerializer write and read these subclasses when they appear in the
	/// value element.
	/// </summary>
	[Serializable]
	[XmlInclude(typeof(LannonexNotImplemented))]
	[XmlInclude(typeof(LannonexNull))]
	[XmlInclude(typeof(LannonexCharString))]
	[XmlInclude(typeof(LannonexError))]
	[XmlInclude(typeof(LannonexErrorType))]
	[XmlInclude(typeof(LannonexEnumerated))]
	public class LannonexPropValue : LannonexSequence
	{
		/// <summary>
		/// Slot positions in the base sequence are 0 for the property id, 1 for the array index and
		/// 2 for the value.
		/// </summary>
		private const int _Size = 3;

		private const int _PropertyId = 0;

		private const int _ArrayIndex = 1;

		private const int _Value = 2;

		public override LannonexType.BACnetAppDataType AppDataType => LannonexType.BACnetAppDataType.PropValue;

		public bool IsVoidIndex => Index == -1;

		[XmlAttribute("index")]
		public int Index
		{
			get
			{
				// An instance built with the default constructor reads as index 0 here, not -1, so
				// IsVoidIndex stays false until an index is set.
				if (base.Values[1] == null)
				{
					base.Values[1] = new LannonexInteger(0);
				}
				return (base.Values[1] as LannonexInteger).Value;
			}
			set
			{
				base.Values[1] = new LannonexInteger(value);
			}
		}

		[XmlAttribute("propertyID")]
		public BACnet.Types.BACnetPropertyID PropertyID
		{
			get
			{
				return SVPropertyID.GetEnumValue<BACnet.Types.BACnetPropertyID>();
			}
			set
			{
				SVPropertyID.SetEnumValue(value);
			}
		}

		public bool IsErrorValue => Value != null && Value.IsErrorValue;

		public bool HasValue => Value != null;

		[XmlElement("value")]
		public LannonexType Value
		{
			get
			{
				return base.Values[2];
			}
			set
			{
				base.Values[2] = value;
			}
		}

		private LannonexEnumerated SVPropertyID
		{
			get
			{
				if (base.Values[0] == null)
				{
					base.Values[0] = new LannonexEnumerated(typeof(BACnet.Types.BACnetPropertyID));
				}
				return base.Values[0] as LannonexEnumerated;
			}
		}

		public LannonexPropValue()
			: base(3)
		{
		}

		public LannonexPropValue(BACnet.Types.BACnetPropertyID propertyId, int index)
			: this(propertyId, index, null)
		{
		}

		public LannonexPropValue(BACnet.Types.BACnetPropertyID propertyId)
			: this(propertyId, -1, null)
		{
		}

		public LannonexPropValue(BACnet.Types.BACnetPropertyID propertyId, LannonexType value)
			: this(propertyId, -1, value)
		{
		}

		public LannonexPropValue(BACnet.Types.BACnetPropertyID propertyId, int index, LannonexType value)
			: base(3)
		{
			PropertyID = propertyId;
			Value = value;
			Index = index;
		}
	}
}
