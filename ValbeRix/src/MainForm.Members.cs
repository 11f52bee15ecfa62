/*
 * Holds MainForm's shared static state and the enums that name grid columns, grid rows,
 * communication states and license options. The lists, flags and local address fields are static,
 * so they belong to the type rather than to a form instance, and all code that reaches them sees
 * the same values. Each enum without explicit values numbers its members from 0 in declaration
 * order. Inserting, removing or reordering a member therefore shifts the number of every later
 * member. LicenseActivationFlags is the only enum here built for bitwise combination.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Net;
using System.Windows.Forms;

using BACnet;
using BACnet.ServiceModel;
using BACnet.Types;
using Lannonex.Data;
using ALROREN.Database;
using ALROREN.Trend;


namespace ValbeRix
{
  public partial class MainForm : Form, ITextProvider, ITrendConfig
  {

    #region Member variables

    /// <summary>
    /// Both cross-reference lists are created once, together with the type, and start empty; they
    /// are shared by the whole process.
    /// </summary>
    public static List<DevObjCrossReference> TrendDevObjCrossRefList = new List<DevObjCrossReference>();
    public static List<DevObjCrossReference> ScheduleDevObjCrossRefList = new List<DevObjCrossReference>();
    /// <summary>
    /// Both flags start false; because they are static, a change is seen at once by every reader.
    /// </summary>
    public static bool IsClosing = false;
    public static bool ForceReadProperty = false;

    #endregion Member variables

    #region Static members and types

    /// <summary>
    /// LocalIpAddr and LocalVmac start null and stay null until assigned, so readers must allow for
    /// null; LocalPort starts at 47808, the standard BACnet/IP UDP port.
    /// </summary>
    static internal System.Net.IPAddress LocalIpAddr = null;
    static internal int LocalPort = 47808;
    static internal byte[] LocalVmac = null;

    /// <summary>
    /// Declaration order gives values 0 to 7, from DevInstNum at 0 to AppSoftwareRevision at 7.
    /// </summary>
    private enum ColumnTypeGridDevicesVersion
    { DevInstNum, VendorName, VendorIdentifier, ModelName, ObjName, Descr, FirmwareRevision, AppSoftwareRevision
    } // enum ColumnTypeGridDevicesVersion



    /// <summary>
    /// The leading members share names with the version enum, but not their values: ModelName is 2
    /// here and 3 there, so values must not be mixed between the enums. NumberOfApduRetries is 11.
    /// </summary>
    private enum ColumnTypeGridDevicesProtocol
    { DevInstNum, VendorName, ModelName, FirmwareRevision, ProtocolVersion, ProtocolRevision, MaxApduLengthAccepted, SegmentationSupported,
      MaxSegmentsAccepted, ApduSegmentTimeout, ApduTimeout, NumberOfApduRetries
    } // enum ColumnTypeGridDevicesProtocol

    /// <summary>
    /// Four identification members (0 to 3) come first, followed by 41 service members, so
    /// AcknowledgeAlarm is 4 and WritePropertyMultiple is 44; adding a service shifts every member
    /// after it.
    /// </summary>
    private enum ColumnTypeGridDevicesServices
    { DevInstNum, VendorName, ModelName, FirmwareRevision, AcknowledgeAlarm, AddListElement, AtomicReadFile, AtomicWriteFile, Authenticate,
      ConfirmedCovNotification, ConfirmedEventNotification, ConfirmedPrivatTransfer, ConfirmedTextMessage, CreateObject, DeleteObject,
      DeviceCommunicationControl, GetAlarmSummary, GetEnrollmentSummary, GetEventInformation, IAm, IHave, LifeSafetyOperation, ReadProperty,
      ReadPropertyConditional, ReadPropertyMultiple, ReadRange, ReinitializeDevice, RemoveListElement, RequestKey, SubscribeCov, SubscribeCovProperty, 
      SubscribeCovPropertyMultiple, TimeSynchronisation, UnconfirmdedCovNotification, UnconfirmedEventNotification,
      UnconfirmedPrivateTransfer, UnconfirmedTextMessage, UtcTimeSynchronisation, VtClose, VtData, Vtopen, WhoHas, WhoIs, WriteProperty, 
      WritePropertyMultiple
    }  // enum ColumnTypeGridDevicesServices

    private enum ColumnTypeGridNotificationClassObjects { ObjId, ObjName, Descr }

    private enum  ColumnTypeGridObjectsDevice
    { ObjId, ObjName, Descr, Location, VendorName, ModelName, SystemStatus, NetworkNumber, MacAddress }

    /// <summary>
    /// The unassigned variant below keeps exactly the first four members of this one, with the same
    /// values 0 to 3.
    /// </summary>
    private enum ColumnTypeGridObjectsNotificationClassAssigned
    { ObjId, ObjName, Descr, NotificationClass, AckReqToOffNormal, AckReqToFault, AckReqToNormal, PrioReqToOffNormal, PrioReqToFault,
      PrioReqToNormal }

    private enum ColumnTypeGridObjectsNotificationClassUnassigned
    { ObjId, ObjName, Descr, NotificationClass }


    private enum ColumnTypeGridObjectsCalendar { ObjId, ObjName, Descr, Value }

    private enum ColumnTypeGridObjectsSchedule { ObjId, ObjName, Descr, Value }

    /// <summary>
    /// The values run from ObjId at 0 to StopWhenFull at 11.
    /// </summary>
    private enum ColumnTypeGridObjectsTrendlog { ObjId, ObjName, Descr, LogEnable, LoggingType, LogInterval, COVIncrement, Buffersize, EventState,
      StartTime, StopTime, StopWhenFull
    }

    private enum ColumnTypeGridOverviewGeneral { Theme, Count }
    /// <summary>
    /// Numbers rows, not columns: DeviceCount is 0, VendorCount 1 and ObjectCount 2.
    /// </summary>
    private enum RowTypeGridOverviewGeneral { DeviceCount, VendorCount, ObjectCount }

    private enum ColumnTypeGridOverviewObjTypes { ObjType, Count }

    private enum ColumnTypeGridOverviewSwGwNc { DevInstNum, DevObjName, ObjId, ObjName, Descr, PresentValue, Unit, LowLimitEnable, LowLimit,
      HighLimitEnable, HighLimit, NotificationClass, NotificationClassDescr
    }

    private enum ColumnTypeGridOverviewDevices { DevInstNum, ObjName, Descr, Location, ProfileName, VendorName, ModelName, FirmwareRevision,
      NetworkNumber, MacAddress, SystemStatus, StringType, SerialNumber, DeviceUuid
    }

    /// <summary>
    /// Three identification members come first, then Total at 3, then one member per object type,
    /// from Accumulator at 4 up to TrendlogMultiple at 43.
    /// </summary>
    private enum ColumnTypeGridOverviewDevicesObjTypes
    {
      DevInstNum, VendorNameModelName, ObjNameDescr, Total, Accumulator, AnalogInput, AnalogOutput, AnalogValue, Average, BinaryInput, BinaryOutput,
      BinaryValue, BitStringValue, Calendar, CharacterStringValue, Command, DateValue, DateTimeValue, Device, EventEnrollment, Eventlog, File, GlobalGroup,
      Group, IntegerValue, LargeAnalogValue, LifeSafetyPoint, LifeSafetyZone, LightingOutput, Loop, MultistateInput, MultistateOutput, MultistateValue,
      NetworkPort, NotificationClass, OctetStringValue, PositiveIntegerValue, Program, PulseConverter, Schedule, StructuredView, TimeValue, Trendlog,
      TrendlogMultiple
    } // enum ColumnTypeGridOverviewDevicesObjTypes

    private enum ColumnTypeGridOverviewAddr { DevInstNum, IpAddress, Location, Descr, ObjName, VendorName, ModelName }

    private enum ColumnTypeGridOverviewVendors { VendorName, VendorId, Count }

    private enum ColumnTypeGridProperties { PropertyId, Name, Value }

    /// <summary>
    /// NotAvailable is 0, so a field of this type that is never assigned reads as NotAvailable.
    /// </summary>
    private enum CommunicationState { NotAvailable, Unknown, Ok, Error }

    /// <summary>
    /// All equals 0x1 | 0x2 | 0x4 and so covers every flag defined here; a new flag is left out of
    /// All unless All is widened to include it.
    /// </summary>
    [Flags]
    public enum LicenseActivationFlags
    {
      None                = 0,
      WriteProperties     = 0x0000_0001,
      ProjectAdministration   = 0x0000_0002,
      Plausibility    = 0x0000_0004,
      All   = 0x0000_0007
    }
    #endregion Static members and types
  } // MainForm class

}
