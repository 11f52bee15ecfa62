using Lannonex.Data;
using Lannonex.Data.Schedule;
using BACnet.Types;
using ALROREN.Controls;
using System.Collections.Generic;

namespace Lannonex.ScheduleUI {
	/// <summary>
	/// Model für die Lannonex-Schedule-Control. Entspricht im Prinzip dem Controller
	/// bei einem MVC-Muster. Die Idee ist, dass die Schedule-Control als Mensch-Maschine-Schnittstelle in
	/// verschiedenen Umgebungen verwendet werden kann. Das muss aber die sie umgebenden Schicht dem
	/// Control mitteilen.
	/// </summary>
	public interface IModel {
		/// <summary>
		/// The editor reads the weekly schedule, exception schedule and the rest of its data
		/// through this contract, so a host decides how they are obtained.
		/// </summary>
		LannonexArray<LannonexDailySchedule> WeeklySchedule { get; }
		LannonexArray<LannonexSpecialEvent> ExceptionSchedule { get; }
		List<LannonexObjPropValues> CalendarNames { get; }
		/// <summary>
		/// Nullable, so a host may leave the object type, and likewise the resolution, unset.
		/// </summary>
		BACnetObjectType? ObjType { get; }
		string [] States { get; }
		double? Resolution { get; }
		string Unit { get; }
		ICurrentUser CurrentUser { get; }
		ILannonexServiceAdapter LannonexServiceAdapter { get; }
		LannonexObjectIdentifier DeviceId { get; }
		string MsgBoxTitle { get; }
		string InitialCalendarDirectory { get; }
		/// <summary>
		/// HasStates and GetStates sit beside the States property, so a host can answer them
		/// without filling States.
		/// </summary>
		bool HasStates();
		string[] GetStates();
	}
}
