/*
 * Event data carrying property values keyed by BACnet property ID; the dictionary given to the
 * constructor is stored and returned as is.
 */
using System;
using System.Collections.Generic;

using BACnet.Types;
using Lannonex.Data;

namespace ValbeRix 
{
	public class UpdatePropValuesEventArgs : System.EventArgs
	{
		Dictionary<BACnetPropertyID, LannonexType> propValues;

		public UpdatePropValuesEventArgs(Dictionary<BACnetPropertyID, LannonexType> propValues)
		{
			// Keeps the caller's reference, not a copy, so later edits by either side show through
			// PropValues.
			this.propValues = propValues;
		}

		public Dictionary<BACnetPropertyID, LannonexType> PropValues
		{
			get { return propValues; }
		}
	}

}
