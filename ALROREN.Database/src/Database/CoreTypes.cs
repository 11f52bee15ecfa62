/*
 * Defines shared types for the object database layer: priority levels, size limits and a text
 * placeholder format, status flags with their bit positions and display symbols, command priority
 * symbols, the direction of a multistate mapping, and read-only interfaces for unit text and
 * per-object metadata. Each single OdbStatusFlags value is a power of two whose exponent equals
 * the OdbStatusFlagsBits entry of the same name.
 */
using System;
using System.ComponentModel;
using System.Reflection;

namespace ALROREN.Database
{
	/// <summary>
	/// Database: This file contains defines
	/// </summary>                  
	#region ODB enums and structs

	public enum OdbPriorityLevel 
	{
		RelinquishDefault		= 0,
		ManualLifeSafety	= 1,
		AutoLifeSafety		= 2,
		CriticalEquipmentControl	= 5,
		MinimumOnOff		= 6,
		ManualOperator		= 8,
		Auto					   = 16
	};

	public static class OdbConstants
	{
		public const int MaxPath = 255;
		public const int StatusFlagsBitsCount = 5;
		public const int EventTransitionBitsCount = 3;
		/// <summary>
		/// Equals the highest OdbPriorityLevel value, Auto = 16.
		/// </summary>
		public const int CmdPrioArraySize = 16;
      public const int Binding2TaskIdOffset = 3000;

		/// <summary>
		/// Used as a composite format string, so an unresolved text "X" is shown as "[X]".
		/// </summary>
		public const string UnresolvedTextFormat = "[{0}]";
	}

	public interface ITextProvider
	{
		string[] GetUnitText(BACnet.Types.BACnetEngineeringUnits unitId);
	}

   [Flags, Obfuscation(Exclude = true)]
	public enum OdbStatusFlags
	{
		None		= 0,
		/// <summary>
		/// OK has the same value as None, so a value with no flags set matches either name.
		/// </summary>
		OK			= 0,		
		InAlarm		= 1,
		Fault		= 2,
		Overridden	= 4,		
		OutOfService= 8,
		Offline		= 16,

      All            = InAlarm | Fault | Overridden | OutOfService | Offline,
      /// <summary>
      /// Removes only InAlarm from All: 31 &amp; ~1 gives 30.
      /// </summary>
      AllButInAlarm  = All & ~InAlarm,
   };

   [Obfuscation(Exclude = true)]
   public enum OdbStatusFlagsBits
	{
		InAlarm		 = 0,
		Fault		 = 1,
		Overridden	 = 2, 
		OutOfService = 3,
		Offline		 = 4,
   };

   [Obfuscation (Exclude = true)]
	public enum OdbStatusSymbol
	{
		Undefined			   = 0,
		OffL				      = 1,
		InAlActive			   = 2,
		InAlActiveAcked	   = 3,
		InAlInactiveNotAcked	= 4,
		FltActive			   = 5,
		FltActiveAcked		   = 6,
		FltInactiveNotAcked	= 7,
		OoS				     = 8,
		Ovr				     = 9,
		OK					     = 255
	};

	public enum MultistateAdjustment
	{
		StateIndexToProcess = 1,	// StateText[x] -> UProcLike[y]
		ProcessToStateIndex = 2		// UProcLike[x]	-> StateText[y]
	}

   [Obfuscation( Exclude = true )]
	public enum OdbCommandPrioSymbol
	{
		Disabled		= 0,
		Default			= 1,
		LifeSafety		= 2,
		UnitProtect		= 3,
		Manual			= 4,
		Schedule		= 5
	};
	#endregion

	#region Object data interface
	public interface IObjData
	{
		string Description { get; }
		string ObjName { get; }
		BACnet.Types.BACnetPropertyID PropertyId { get; }
		BACnet.Types.BACnetObjectType ObjType { get; }
		string[] StateText { get; }
		BACnet.Types.BACnetEngineeringUnits? UnitId { get; }
		double? Resolution { get; }
		double? MinPresValue { get; }
		double? MaxPresValue { get; }
	}
	#endregion
}
