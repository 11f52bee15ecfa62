/*
 * Parses a GUID string after removing every space from it.
 */
using System;

namespace ValbeRix
{
	public class GuidValidator
	{
		public GuidValidator() { }

		public static Guid Parse(string s)
		{
			s = s.Replace(" ", "");
			return Guid.Parse(s);			
		}
	}
}
