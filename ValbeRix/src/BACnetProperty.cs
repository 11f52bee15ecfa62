/*
 * Holds a BACnet property identifier with a value that can be replaced later or left unset by the
 * first constructor, and orders properties by identifier.
 */
using System;
using BACnet.Types;
using Lannonex.Data;


namespace ValbeRix
{
	public class BACnetProperty : IComparable<BACnetProperty>
	{
		private BACnetPropertyID propertyId;
		private LannonexType value;
		
		public BACnetProperty(BACnetPropertyID propertyId)
		{
			this.propertyId = propertyId;
		}
		
		public BACnetProperty(BACnetPropertyID propertyId, LannonexType value)
		{
			this.propertyId = propertyId;
			this.value = value;
		}
		
		public BACnetPropertyID PropertyId 
		{ 
			get { return propertyId; }
		}
		public LannonexType Value
		{
			get { return value; }
			set { this.value = value; }
		}
		
		public int CompareTo(BACnetProperty other)
		{
			// Subtracting the identifiers gives the sort sign; for example, 5 against 8 yields -3,
			// so lower identifiers sort first.
			return propertyId - other.propertyId;
		}
		
	}
}
