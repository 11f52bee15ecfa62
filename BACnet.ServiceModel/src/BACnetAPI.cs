/*
 * Holds the native library name and calling convention shared by the P/Invoke declarations and
 * unmanaged delegates, plus a flags enum of property requirement levels.
 */
using System;
using System.Runtime.InteropServices;

using BACnet.Types;

namespace BACnet.ServiceModel 
{	/// <summary>
	/// Summary description for BACnetAPI.
	/// </summary>
	public static class BACnetAPI
	{
		#region Public Constants

		public const String AssemblyName              = "bacapi.dll";
		public const CallingConvention AssemblyCallingConvention = CallingConvention.StdCall;
		#endregion
	}

	[Flags]
	public enum BACnetPropertyRequirements : int
	{
		O = 1,
		R = 2,
		/// <summary>
		/// 6 sets the R bit (2) as well as 4, so a W property also tests as R; All combines every
		/// bit.
		/// </summary>
		W = 6,
		All = 7,
	}
}
