namespace ValbeRix.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.6.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Reflection.ObfuscationAttribute(Exclude=true, ApplyToMembers=true)]
    public class Resources {
        
        private static global::System.Resources.ResourceManager _resourceManager;
        
        private static object _internalSyncObject;
        
        private static global::System.Globalization.CultureInfo _resourceCulture;
        
        /// <summary>This class provides a set of static members for each localized resource in the assembly.</summary>
        public class ResourceNames {
            
            /// <summary>The resource name for accessing <see cref="Resources.About" />.</summary>
            public const string About = "About";
            
            /// <summary>The resource name for accessing <see cref="Resources.ValbeRix_Loop" />.</summary>
            public const string ValbeRix_Loop = "ValbeRix_Loop";
            
            /// <summary>The resource name for accessing <see cref="Resources.BT_Event_Viewer" />.</summary>
            public const string BT_Event_Viewer = "BT_Event_Viewer";
            
            /// <summary>The resource name for accessing <see cref="Resources.BusinessUserMale_16" />.</summary>
            public const string BusinessUserMale_16 = "BusinessUserMale_16";
            
            /// <summary>The resource name for accessing <see cref="Resources.Calendar_Clock_16" />.</summary>
            public const string Calendar_Clock_16 = "Calendar_Clock_16";
            
            /// <summary>The resource name for accessing <see cref="Resources.Database_Blue" />.</summary>
            public const string Database_Blue = "Database_Blue";
            
            /// <summary>The resource name for accessing <see cref="Resources.Delete_16" />.</summary>
            public const string Delete_16 = "Delete_16";
            
            /// <summary>The resource name for accessing <see cref="Resources.Device_Green" />.</summary>
            public const string Device_Green = "Device_Green";
            
            /// <summary>The resource name for accessing <see cref="Resources.Error_LicProductVer" />.</summary>
            public const string Error_LicProductVer = "Error_LicProductVer";
            
            /// <summary>The resource name for accessing <see cref="Resources.Error_LicRead" />.</summary>
            public const string Error_LicRead = "Error_LicRead";
            
            /// <summary>The resource name for accessing <see cref="Resources.Error_LicRead200" />.</summary>
            public const string Error_LicRead200 = "Error_LicRead200";
            
            /// <summary>The resource name for accessing <see cref="Resources.Event_Algrithm_Inhibit" />.</summary>
            public const string Event_Algrithm_Inhibit = "Event_Algrithm_Inhibit";
            
            /// <summary>The resource name for accessing <see cref="Resources.Export_CSV" />.</summary>
            public const string Export_CSV = "Export_CSV";
            
            /// <summary>The resource name for accessing <see cref="Resources.Filter_16" />.</summary>
            public const string Filter_16 = "Filter_16";
            
            /// <summary>The resource name for accessing <see cref="Resources.Find" />.</summary>
            public const string Find = "Find";
            
            /// <summary>The resource name for accessing <see cref="Resources.FolderABlue" />.</summary>
            public const string FolderABlue = "FolderABlue";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_ACKED_TRANSITIONS" />.</summary>
            public const string IDS_ACKED_TRANSITIONS = "IDS_ACKED_TRANSITIONS";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_ACKNOWLEDGE_REQUIRED" />.</summary>
            public const string IDS_ACKNOWLEDGE_REQUIRED = "IDS_ACKNOWLEDGE_REQUIRED";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_ACTIONCOMMANDSLIST_COLS" />.</summary>
            public const string IDS_ACTIONCOMMANDSLIST_COLS = "IDS_ACTIONCOMMANDSLIST_COLS";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_ACTIVECOVMULTIPLESUBSCRIPTIONS_COLS" />.</summary>
            public const string IDS_ACTIVECOVMULTIPLESUBSCRIPTIONS_COLS = "IDS_ACTIVECOVMULTIPLESUBSCRIPTIONS_COLS";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_ACTIVECOVSUBSCRIPTIONS_COLS" />.</summary>
            public const string IDS_ACTIVECOVSUBSCRIPTIONS_COLS = "IDS_ACTIVECOVSUBSCRIPTIONS_COLS";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_ALL_DEVICES" />.</summary>
            public const string IDS_ALL_DEVICES = "IDS_ALL_DEVICES";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_APDU_RETRIES" />.</summary>
            public const string IDS_APDU_RETRIES = "IDS_APDU_RETRIES";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_APDU_SEGMENTTIMEOUT" />.</summary>
            public const string IDS_APDU_SEGMENTTIMEOUT = "IDS_APDU_SEGMENTTIMEOUT";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_APDU_TIMEOUT" />.</summary>
            public const string IDS_APDU_TIMEOUT = "IDS_APDU_TIMEOUT";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_APP_TITLE" />.</summary>
            public const string IDS_APP_TITLE = "IDS_APP_TITLE";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_BACKUP" />.</summary>
            public const string IDS_BACKUP = "IDS_BACKUP";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_BACKUP_COLS" />.</summary>
            public const string IDS_BACKUP_COLS = "IDS_BACKUP_COLS";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_BACKUP_SUCCEEDED" />.</summary>
            public const string IDS_BACKUP_SUCCEEDED = "IDS_BACKUP_SUCCEEDED";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_BACNET" />.</summary>
            public const string IDS_BACNET = "IDS_BACNET";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_BDT" />.</summary>
            public const string IDS_BDT = "IDS_BDT";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_BDT_COLS" />.</summary>
            public const string IDS_BDT_COLS = "IDS_BDT_COLS";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_BITSTRINGVALUE_ALARMVALUE_COL" />.</summary>
            public const string IDS_BITSTRINGVALUE_ALARMVALUE_COL = "IDS_BITSTRINGVALUE_ALARMVALUE_COL";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_BITSTRINGVALUE_BITS_COLS" />.</summary>
            public const string IDS_BITSTRINGVALUE_BITS_COLS = "IDS_BITSTRINGVALUE_BITS_COLS";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_BITSTRINGVALUE_BITS2_COLS" />.</summary>
            public const string IDS_BITSTRINGVALUE_BITS2_COLS = "IDS_BITSTRINGVALUE_BITS2_COLS";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_BITSTRINGVALUE_BITS3_COLS" />.</summary>
            public const string IDS_BITSTRINGVALUE_BITS3_COLS = "IDS_BITSTRINGVALUE_BITS3_COLS";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_CHANGE_USENATIVETEXT" />.</summary>
            public const string IDS_CHANGE_USENATIVETEXT = "IDS_CHANGE_USENATIVETEXT";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_CHARS" />.</summary>
            public const string IDS_CHARS = "IDS_CHARS";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_COMMUNICATION_STATE" />.</summary>
            public const string IDS_COMMUNICATION_STATE = "IDS_COMMUNICATION_STATE";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_CONNECTION_TEST_COLS" />.</summary>
            public const string IDS_CONNECTION_TEST_COLS = "IDS_CONNECTION_TEST_COLS";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_CONTROLINPUT_ERROR" />.</summary>
            public const string IDS_CONTROLINPUT_ERROR = "IDS_CONTROLINPUT_ERROR";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_COUNT_DEVICES" />.</summary>
            public const string IDS_COUNT_DEVICES = "IDS_COUNT_DEVICES";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_COUNT_OBJECTS" />.</summary>
            public const string IDS_COUNT_OBJECTS = "IDS_COUNT_OBJECTS";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_COUNT_VENDORS" />.</summary>
            public const string IDS_COUNT_VENDORS = "IDS_COUNT_VENDORS";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_COVMULTIPLESUBSCRIPTION_DETAILS_COLS" />.</summary>
            public const string IDS_COVMULTIPLESUBSCRIPTION_DETAILS_COLS = "IDS_COVMULTIPLESUBSCRIPTION_DETAILS_COLS";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_CROSSREF" />.</summary>
            public const string IDS_CROSSREF = "IDS_CROSSREF";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_CROSSREF_EXPORT_COLS" />.</summary>
            public const string IDS_CROSSREF_EXPORT_COLS = "IDS_CROSSREF_EXPORT_COLS";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_CROSSREF_LEVEL" />.</summary>
            public const string IDS_CROSSREF_LEVEL = "IDS_CROSSREF_LEVEL";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_CROSSREF_OBJECTS" />.</summary>
            public const string IDS_CROSSREF_OBJECTS = "IDS_CROSSREF_OBJECTS";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_CSV_EXPORT_OK" />.</summary>
            public const string IDS_CSV_EXPORT_OK = "IDS_CSV_EXPORT_OK";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_CURVALUE" />.</summary>
            public const string IDS_CURVALUE = "IDS_CURVALUE";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_DATE_GRID_COLS" />.</summary>
            public const string IDS_DATE_GRID_COLS = "IDS_DATE_GRID_COLS";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_DAY" />.</summary>
            public const string IDS_DAY = "IDS_DAY";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_DELETE" />.</summary>
            public const string IDS_DELETE = "IDS_DELETE";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_DEMOMODE" />.</summary>
            public const string IDS_DEMOMODE = "IDS_DEMOMODE";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_DEMOMODE_END" />.</summary>
            public const string IDS_DEMOMODE_END = "IDS_DEMOMODE_END";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_DEMOMODE_START" />.</summary>
            public const string IDS_DEMOMODE_START = "IDS_DEMOMODE_START";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_DEVICE" />.</summary>
            public const string IDS_DEVICE = "IDS_DEVICE";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_DEVICE_ADDRESS_BINDING" />.</summary>
            public const string IDS_DEVICE_ADDRESS_BINDING = "IDS_DEVICE_ADDRESS_BINDING";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_DEVICE_ADDRESS_BINDING_EXPORT_COLS" />.</summary>
            public const string IDS_DEVICE_ADDRESS_BINDING_EXPORT_COLS = "IDS_DEVICE_ADDRESS_BINDING_EXPORT_COLS";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_DEVICE_ADDRESS_BINDING_LEVEL" />.</summary>
            public const string IDS_DEVICE_ADDRESS_BINDING_LEVEL = "IDS_DEVICE_ADDRESS_BINDING_LEVEL";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_DEVICE_ADDRESS_BINDING_OBJECTS" />.</summary>
            public const string IDS_DEVICE_ADDRESS_BINDING_OBJECTS = "IDS_DEVICE_ADDRESS_BINDING_OBJECTS";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_DEVICES" />.</summary>
            public const string IDS_DEVICES = "IDS_DEVICES";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_DEVICES_BACKUPRESTORE" />.</summary>
            public const string IDS_DEVICES_BACKUPRESTORE = "IDS_DEVICES_BACKUPRESTORE";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_DEVICES_DATETIME" />.</summary>
            public const string IDS_DEVICES_DATETIME = "IDS_DEVICES_DATETIME";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_DEVICES_OBJTYPES" />.</summary>
            public const string IDS_DEVICES_OBJTYPES = "IDS_DEVICES_OBJTYPES";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_DEVICES_PROTOCOL" />.</summary>
            public const string IDS_DEVICES_PROTOCOL = "IDS_DEVICES_PROTOCOL";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_DEVICES_SERVICES" />.</summary>
            public const string IDS_DEVICES_SERVICES = "IDS_DEVICES_SERVICES";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_DEVICES_VERSION" />.</summary>
            public const string IDS_DEVICES_VERSION = "IDS_DEVICES_VERSION";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_E_BACNETPORT" />.</summary>
            public const string IDS_E_BACNETPORT = "IDS_E_BACNETPORT";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_E_CLONESCHEDULE" />.</summary>
            public const string IDS_E_CLONESCHEDULE = "IDS_E_CLONESCHEDULE";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_E_DATE" />.</summary>
            public const string IDS_E_DATE = "IDS_E_DATE";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_E_DATETIME" />.</summary>
            public const string IDS_E_DATETIME = "IDS_E_DATETIME";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_E_DELETE_ACTIVEPROJECT" />.</summary>
            public const string IDS_E_DELETE_ACTIVEPROJECT = "IDS_E_DELETE_ACTIVEPROJECT";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_E_DEMOMODE_START" />.</summary>
            public const string IDS_E_DEMOMODE_START = "IDS_E_DEMOMODE_START";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_E_DEVICE_NOT_FOUND" />.</summary>
            public const string IDS_E_DEVICE_NOT_FOUND = "IDS_E_DEVICE_NOT_FOUND";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_E_GROUP_MEMBER_NAMES" />.</summary>
            public const string IDS_E_GROUP_MEMBER_NAMES = "IDS_E_GROUP_MEMBER_NAMES";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_E_INVALID" />.</summary>
            public const string IDS_E_INVALID = "IDS_E_INVALID";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_E_INVALID_BACKUP_NAME" />.</summary>
            public const string IDS_E_INVALID_BACKUP_NAME = "IDS_E_INVALID_BACKUP_NAME";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_E_IPADDR" />.</summary>
            public const string IDS_E_IPADDR = "IDS_E_IPADDR";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_E_LICADDRLIMIT" />.</summary>
            public const string IDS_E_LICADDRLIMIT = "IDS_E_LICADDRLIMIT";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_E_OBJECT_PROPERTY_DUPLICATE" />.</summary>
            public const string IDS_E_OBJECT_PROPERTY_DUPLICATE = "IDS_E_OBJECT_PROPERTY_DUPLICATE";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_E_READ_TIMEOUT" />.</summary>
            public const string IDS_E_READ_TIMEOUT = "IDS_E_READ_TIMEOUT";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_E_READ_UNKOWN_DEVICE" />.</summary>
            public const string IDS_E_READ_UNKOWN_DEVICE = "IDS_E_READ_UNKOWN_DEVICE";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_E_READ_UNKOWN_DEVICES" />.</summary>
            public const string IDS_E_READ_UNKOWN_DEVICES = "IDS_E_READ_UNKOWN_DEVICES";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_E_SELECT" />.</summary>
            public const string IDS_E_SELECT = "IDS_E_SELECT";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_E_STARTPROCESS" />.</summary>
            public const string IDS_E_STARTPROCESS = "IDS_E_STARTPROCESS";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_E_TEXT" />.</summary>
            public const string IDS_E_TEXT = "IDS_E_TEXT";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_E_TIME" />.</summary>
            public const string IDS_E_TIME = "IDS_E_TIME";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_E_TIMEOUT" />.</summary>
            public const string IDS_E_TIMEOUT = "IDS_E_TIMEOUT";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_E_UNEXPECTED_DATATYPE" />.</summary>
            public const string IDS_E_UNEXPECTED_DATATYPE = "IDS_E_UNEXPECTED_DATATYPE";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_E_VALUE_RANGE" />.</summary>
            public const string IDS_E_VALUE_RANGE = "IDS_E_VALUE_RANGE";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_E_WATCHLISTS_OPEN" />.</summary>
            public const string IDS_E_WATCHLISTS_OPEN = "IDS_E_WATCHLISTS_OPEN";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_E_WRITE_TIMEOUT" />.</summary>
            public const string IDS_E_WRITE_TIMEOUT = "IDS_E_WRITE_TIMEOUT";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_EDIT_CALENDAR" />.</summary>
            public const string IDS_EDIT_CALENDAR = "IDS_EDIT_CALENDAR";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_EDIT_SCHEDULE" />.</summary>
            public const string IDS_EDIT_SCHEDULE = "IDS_EDIT_SCHEDULE";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_ERROR" />.</summary>
            public const string IDS_ERROR = "IDS_ERROR";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_EVENT_PRIORITIES" />.</summary>
            public const string IDS_EVENT_PRIORITIES = "IDS_EVENT_PRIORITIES";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_EVENT_TIMESTAMPS" />.</summary>
            public const string IDS_EVENT_TIMESTAMPS = "IDS_EVENT_TIMESTAMPS";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_EVENTLOG_BUFFER_COLS" />.</summary>
            public const string IDS_EVENTLOG_BUFFER_COLS = "IDS_EVENTLOG_BUFFER_COLS";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_EVENTTIMESTAMPS_COLS" />.</summary>
            public const string IDS_EVENTTIMESTAMPS_COLS = "IDS_EVENTTIMESTAMPS_COLS";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_EVENTVIEWER" />.</summary>
            public const string IDS_EVENTVIEWER = "IDS_EVENTVIEWER";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_EVENTVIEWER_COLS" />.</summary>
            public const string IDS_EVENTVIEWER_COLS = "IDS_EVENTVIEWER_COLS";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_EVENTVIEWER_EVENTCOUNT" />.</summary>
            public const string IDS_EVENTVIEWER_EVENTCOUNT = "IDS_EVENTVIEWER_EVENTCOUNT";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_FDT" />.</summary>
            public const string IDS_FDT = "IDS_FDT";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_FDT_COLS" />.</summary>
            public const string IDS_FDT_COLS = "IDS_FDT_COLS";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_FINDREPLACE" />.</summary>
            public const string IDS_FINDREPLACE = "IDS_FINDREPLACE";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_FOLDERDIALOG_DESCRIPTION" />.</summary>
            public const string IDS_FOLDERDIALOG_DESCRIPTION = "IDS_FOLDERDIALOG_DESCRIPTION";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_GRAPHIC" />.</summary>
            public const string IDS_GRAPHIC = "IDS_GRAPHIC";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_GROUP_MEMBER_LIST_COLS" />.</summary>
            public const string IDS_GROUP_MEMBER_LIST_COLS = "IDS_GROUP_MEMBER_LIST_COLS";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_GROUP_MEMBERS_COLS" />.</summary>
            public const string IDS_GROUP_MEMBERS_COLS = "IDS_GROUP_MEMBERS_COLS";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_HISTLOAD_COLS" />.</summary>
            public const string IDS_HISTLOAD_COLS = "IDS_HISTLOAD_COLS";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_HISTORY" />.</summary>
            public const string IDS_HISTORY = "IDS_HISTORY";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_IPADDRESS" />.</summary>
            public const string IDS_IPADDRESS = "IDS_IPADDRESS";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_IPADDRESS_INVALID" />.</summary>
            public const string IDS_IPADDRESS_INVALID = "IDS_IPADDRESS_INVALID";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_KNOWNDEVICES" />.</summary>
            public const string IDS_KNOWNDEVICES = "IDS_KNOWNDEVICES";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_LENGTH" />.</summary>
            public const string IDS_LENGTH = "IDS_LENGTH";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_LIST" />.</summary>
            public const string IDS_LIST = "IDS_LIST";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_MACADDRESS" />.</summary>
            public const string IDS_MACADDRESS = "IDS_MACADDRESS";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_MS" />.</summary>
            public const string IDS_MS = "IDS_MS";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_NA" />.</summary>
            public const string IDS_NA = "IDS_NA";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_NCOBJ_NOTFOUND" />.</summary>
            public const string IDS_NCOBJ_NOTFOUND = "IDS_NCOBJ_NOTFOUND";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_NETWORKNUMBER" />.</summary>
            public const string IDS_NETWORKNUMBER = "IDS_NETWORKNUMBER";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_NEWVALUE" />.</summary>
            public const string IDS_NEWVALUE = "IDS_NEWVALUE";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_NONE_PRIORITY" />.</summary>
            public const string IDS_NONE_PRIORITY = "IDS_NONE_PRIORITY";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_NOTIFICATIONCLASS_OBJECTS_COLS" />.</summary>
            public const string IDS_NOTIFICATIONCLASS_OBJECTS_COLS = "IDS_NOTIFICATIONCLASS_OBJECTS_COLS";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_OBJECT" />.</summary>
            public const string IDS_OBJECT = "IDS_OBJECT";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_OBJECT_PROPERTY" />.</summary>
            public const string IDS_OBJECT_PROPERTY = "IDS_OBJECT_PROPERTY";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_OBJECTS" />.</summary>
            public const string IDS_OBJECTS = "IDS_OBJECTS";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_OBJECTS_CALENDAR_COLS" />.</summary>
            public const string IDS_OBJECTS_CALENDAR_COLS = "IDS_OBJECTS_CALENDAR_COLS";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_OBJECTS_DEFAULT_COLS" />.</summary>
            public const string IDS_OBJECTS_DEFAULT_COLS = "IDS_OBJECTS_DEFAULT_COLS";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_OBJECTS_DEVICE_COLS" />.</summary>
            public const string IDS_OBJECTS_DEVICE_COLS = "IDS_OBJECTS_DEVICE_COLS";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_OBJECTS_NOTIFICATIONCLASSASSIGNED_COLS" />.</summary>
            public const string IDS_OBJECTS_NOTIFICATIONCLASSASSIGNED_COLS = "IDS_OBJECTS_NOTIFICATIONCLASSASSIGNED_COLS";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_OBJECTS_NOTIFICATIONCLASSUNASSIGNED_COLS" />.</summary>
            public const string IDS_OBJECTS_NOTIFICATIONCLASSUNASSIGNED_COLS = "IDS_OBJECTS_NOTIFICATIONCLASSUNASSIGNED_COLS";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_OBJECTS_SCHEDULE_COLS" />.</summary>
            public const string IDS_OBJECTS_SCHEDULE_COLS = "IDS_OBJECTS_SCHEDULE_COLS";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_OBJECTS_TRENDLOG_COLS" />.</summary>
            public const string IDS_OBJECTS_TRENDLOG_COLS = "IDS_OBJECTS_TRENDLOG_COLS";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_OBJNAME_FIELDS_COLS" />.</summary>
            public const string IDS_OBJNAME_FIELDS_COLS = "IDS_OBJNAME_FIELDS_COLS";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_OBJNAME_MASK_9" />.</summary>
            public const string IDS_OBJNAME_MASK_9 = "IDS_OBJNAME_MASK_9";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_OBJNAME_MASK_A" />.</summary>
            public const string IDS_OBJNAME_MASK_A = "IDS_OBJNAME_MASK_A";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_OBJNAME_MASK_I" />.</summary>
            public const string IDS_OBJNAME_MASK_I = "IDS_OBJNAME_MASK_I";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_OBJNAME_MASK_L" />.</summary>
            public const string IDS_OBJNAME_MASK_L = "IDS_OBJNAME_MASK_L";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_OBJNAME_MASK_T" />.</summary>
            public const string IDS_OBJNAME_MASK_T = "IDS_OBJNAME_MASK_T";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_OBJNAME_MASK_U" />.</summary>
            public const string IDS_OBJNAME_MASK_U = "IDS_OBJNAME_MASK_U";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_OBJTYPES_COLS" />.</summary>
            public const string IDS_OBJTYPES_COLS = "IDS_OBJTYPES_COLS";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_OCTETSTRINGVALUE_BYTES_COLS" />.</summary>
            public const string IDS_OCTETSTRINGVALUE_BYTES_COLS = "IDS_OCTETSTRINGVALUE_BYTES_COLS";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_ODB_COMMAND_SYMBOL_DEFAULT" />.</summary>
            public const string IDS_ODB_COMMAND_SYMBOL_DEFAULT = "IDS_ODB_COMMAND_SYMBOL_DEFAULT";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_ODB_COMMAND_SYMBOL_DISABLED" />.</summary>
            public const string IDS_ODB_COMMAND_SYMBOL_DISABLED = "IDS_ODB_COMMAND_SYMBOL_DISABLED";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_ODB_COMMAND_SYMBOL_LIFESAFETY" />.</summary>
            public const string IDS_ODB_COMMAND_SYMBOL_LIFESAFETY = "IDS_ODB_COMMAND_SYMBOL_LIFESAFETY";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_ODB_COMMAND_SYMBOL_MANUAL" />.</summary>
            public const string IDS_ODB_COMMAND_SYMBOL_MANUAL = "IDS_ODB_COMMAND_SYMBOL_MANUAL";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_ODB_COMMAND_SYMBOL_SCHEDULE" />.</summary>
            public const string IDS_ODB_COMMAND_SYMBOL_SCHEDULE = "IDS_ODB_COMMAND_SYMBOL_SCHEDULE";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_ODB_COMMAND_SYMBOL_UNITPROTECT" />.</summary>
            public const string IDS_ODB_COMMAND_SYMBOL_UNITPROTECT = "IDS_ODB_COMMAND_SYMBOL_UNITPROTECT";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_OVERVIEW" />.</summary>
            public const string IDS_OVERVIEW = "IDS_OVERVIEW";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_OVERVIEW_ADDR" />.</summary>
            public const string IDS_OVERVIEW_ADDR = "IDS_OVERVIEW_ADDR";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_OVERVIEW_DEVICES" />.</summary>
            public const string IDS_OVERVIEW_DEVICES = "IDS_OVERVIEW_DEVICES";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_OVERVIEW_DEVICES_OBJTYPES" />.</summary>
            public const string IDS_OVERVIEW_DEVICES_OBJTYPES = "IDS_OVERVIEW_DEVICES_OBJTYPES";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_OVERVIEW_GENERAL" />.</summary>
            public const string IDS_OVERVIEW_GENERAL = "IDS_OVERVIEW_GENERAL";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_OVERVIEW_OBJTYPES" />.</summary>
            public const string IDS_OVERVIEW_OBJTYPES = "IDS_OVERVIEW_OBJTYPES";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_OVERVIEW_SWGWNC" />.</summary>
            public const string IDS_OVERVIEW_SWGWNC = "IDS_OVERVIEW_SWGWNC";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_OVERVIEW_VENDORS" />.</summary>
            public const string IDS_OVERVIEW_VENDORS = "IDS_OVERVIEW_VENDORS";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_OVERVIEWGENERAL_COLS" />.</summary>
            public const string IDS_OVERVIEWGENERAL_COLS = "IDS_OVERVIEWGENERAL_COLS";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_OVERVIEWOBJTYPES_COLS" />.</summary>
            public const string IDS_OVERVIEWOBJTYPES_COLS = "IDS_OVERVIEWOBJTYPES_COLS";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_PASTE_OBJNAME" />.</summary>
            public const string IDS_PASTE_OBJNAME = "IDS_PASTE_OBJNAME";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_PLAUSIBILITY" />.</summary>
            public const string IDS_PLAUSIBILITY = "IDS_PLAUSIBILITY";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_PLAUSIBILITY_APDU" />.</summary>
            public const string IDS_PLAUSIBILITY_APDU = "IDS_PLAUSIBILITY_APDU";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_PLAUSIBILITY_NC_ERROR1" />.</summary>
            public const string IDS_PLAUSIBILITY_NC_ERROR1 = "IDS_PLAUSIBILITY_NC_ERROR1";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_PLAUSIBILITY_NC_INCORRECT" />.</summary>
            public const string IDS_PLAUSIBILITY_NC_INCORRECT = "IDS_PLAUSIBILITY_NC_INCORRECT";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_PLAUSIBILITY_NC_MISSING" />.</summary>
            public const string IDS_PLAUSIBILITY_NC_MISSING = "IDS_PLAUSIBILITY_NC_MISSING";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_PLAUSIBILITY_NC_NOTREFERENCED" />.</summary>
            public const string IDS_PLAUSIBILITY_NC_NOTREFERENCED = "IDS_PLAUSIBILITY_NC_NOTREFERENCED";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_PLAUSIBILITY_OBJNAMEDUPLICATES" />.</summary>
            public const string IDS_PLAUSIBILITY_OBJNAMEDUPLICATES = "IDS_PLAUSIBILITY_OBJNAMEDUPLICATES";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_PLAUSIBILITY_OBJNAMESTRUCTURE" />.</summary>
            public const string IDS_PLAUSIBILITY_OBJNAMESTRUCTURE = "IDS_PLAUSIBILITY_OBJNAMESTRUCTURE";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_PLAUSIBILITY_TEXTLEN" />.</summary>
            public const string IDS_PLAUSIBILITY_TEXTLEN = "IDS_PLAUSIBILITY_TEXTLEN";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_PRIORITY" />.</summary>
            public const string IDS_PRIORITY = "IDS_PRIORITY";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_PRIORITY_ARRAY_COLS" />.</summary>
            public const string IDS_PRIORITY_ARRAY_COLS = "IDS_PRIORITY_ARRAY_COLS";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_PROJECT" />.</summary>
            public const string IDS_PROJECT = "IDS_PROJECT";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_PROPERTIES" />.</summary>
            public const string IDS_PROPERTIES = "IDS_PROPERTIES";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_PROPERTIES_COLS" />.</summary>
            public const string IDS_PROPERTIES_COLS = "IDS_PROPERTIES_COLS";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_PROPERTIES_PROPRIETARY" />.</summary>
            public const string IDS_PROPERTIES_PROPRIETARY = "IDS_PROPERTIES_PROPRIETARY";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_PROPERTIES_STANDARD" />.</summary>
            public const string IDS_PROPERTIES_STANDARD = "IDS_PROPERTIES_STANDARD";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_PROPERTIES2_COLS" />.</summary>
            public const string IDS_PROPERTIES2_COLS = "IDS_PROPERTIES2_COLS";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_QUERY_ADD_DUPLICATE_BDT" />.</summary>
            public const string IDS_QUERY_ADD_DUPLICATE_BDT = "IDS_QUERY_ADD_DUPLICATE_BDT";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_QUERY_BACKUP_OVERWRITE" />.</summary>
            public const string IDS_QUERY_BACKUP_OVERWRITE = "IDS_QUERY_BACKUP_OVERWRITE";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_QUERY_DELETE_ACTION" />.</summary>
            public const string IDS_QUERY_DELETE_ACTION = "IDS_QUERY_DELETE_ACTION";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_QUERY_DELETE_ACTIONCOMMANDS" />.</summary>
            public const string IDS_QUERY_DELETE_ACTIONCOMMANDS = "IDS_QUERY_DELETE_ACTIONCOMMANDS";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_QUERY_DELETE_BDT" />.</summary>
            public const string IDS_QUERY_DELETE_BDT = "IDS_QUERY_DELETE_BDT";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_QUERY_DELETE_HIST_DATA" />.</summary>
            public const string IDS_QUERY_DELETE_HIST_DATA = "IDS_QUERY_DELETE_HIST_DATA";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_QUERY_DELETE_OBJECT" />.</summary>
            public const string IDS_QUERY_DELETE_OBJECT = "IDS_QUERY_DELETE_OBJECT";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_QUERY_DELETE_WATCHLIST" />.</summary>
            public const string IDS_QUERY_DELETE_WATCHLIST = "IDS_QUERY_DELETE_WATCHLIST";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_QUERY_DELETEPROJECT" />.</summary>
            public const string IDS_QUERY_DELETEPROJECT = "IDS_QUERY_DELETEPROJECT";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_QUERY_DEVICEUUID_REFRESH" />.</summary>
            public const string IDS_QUERY_DEVICEUUID_REFRESH = "IDS_QUERY_DEVICEUUID_REFRESH";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_QUERY_ENTRY_REMOVE" />.</summary>
            public const string IDS_QUERY_ENTRY_REMOVE = "IDS_QUERY_ENTRY_REMOVE";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_QUERY_MODIFIED" />.</summary>
            public const string IDS_QUERY_MODIFIED = "IDS_QUERY_MODIFIED";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_QUERY_NO_DELIMITER" />.</summary>
            public const string IDS_QUERY_NO_DELIMITER = "IDS_QUERY_NO_DELIMITER";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_QUERY_RECIPIENT_REMOVE" />.</summary>
            public const string IDS_QUERY_RECIPIENT_REMOVE = "IDS_QUERY_RECIPIENT_REMOVE";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_QUERY_REMOVE_FROM_WATCHLIST" />.</summary>
            public const string IDS_QUERY_REMOVE_FROM_WATCHLIST = "IDS_QUERY_REMOVE_FROM_WATCHLIST";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_QUERY_REPLACE" />.</summary>
            public const string IDS_QUERY_REPLACE = "IDS_QUERY_REPLACE";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_QUERY_RESET" />.</summary>
            public const string IDS_QUERY_RESET = "IDS_QUERY_RESET";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_QUERY_RESTORE_WARNING" />.</summary>
            public const string IDS_QUERY_RESTORE_WARNING = "IDS_QUERY_RESTORE_WARNING";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_READ" />.</summary>
            public const string IDS_READ = "IDS_READ";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_READ_LOGBUFFER" />.</summary>
            public const string IDS_READ_LOGBUFFER = "IDS_READ_LOGBUFFER";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_RECIPIENT" />.</summary>
            public const string IDS_RECIPIENT = "IDS_RECIPIENT";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_RECIPIENTLIST_COLS" />.</summary>
            public const string IDS_RECIPIENTLIST_COLS = "IDS_RECIPIENTLIST_COLS";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_REPLACE" />.</summary>
            public const string IDS_REPLACE = "IDS_REPLACE";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_REPLACE_OK" />.</summary>
            public const string IDS_REPLACE_OK = "IDS_REPLACE_OK";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_RESET" />.</summary>
            public const string IDS_RESET = "IDS_RESET";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_RESTORE" />.</summary>
            public const string IDS_RESTORE = "IDS_RESTORE";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_RESTORE_COLS" />.</summary>
            public const string IDS_RESTORE_COLS = "IDS_RESTORE_COLS";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_RESTORE_SUCCEEDED" />.</summary>
            public const string IDS_RESTORE_SUCCEEDED = "IDS_RESTORE_SUCCEEDED";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_RESULT" />.</summary>
            public const string IDS_RESULT = "IDS_RESULT";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_ROUTERENTRIES_COLS" />.</summary>
            public const string IDS_ROUTERENTRIES_COLS = "IDS_ROUTERENTRIES_COLS";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_SAVE_CSV" />.</summary>
            public const string IDS_SAVE_CSV = "IDS_SAVE_CSV";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_SCAN" />.</summary>
            public const string IDS_SCAN = "IDS_SCAN";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_SEND" />.</summary>
            public const string IDS_SEND = "IDS_SEND";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_SERVICES_COLS" />.</summary>
            public const string IDS_SERVICES_COLS = "IDS_SERVICES_COLS";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_STATETEXT_EDIT_COLS" />.</summary>
            public const string IDS_STATETEXT_EDIT_COLS = "IDS_STATETEXT_EDIT_COLS";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_STATUS_FLAGS" />.</summary>
            public const string IDS_STATUS_FLAGS = "IDS_STATUS_FLAGS";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_STATUSFLAG_FAULTACTIVE" />.</summary>
            public const string IDS_STATUSFLAG_FAULTACTIVE = "IDS_STATUSFLAG_FAULTACTIVE";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_STATUSFLAG_FAULTACTIVEACKED" />.</summary>
            public const string IDS_STATUSFLAG_FAULTACTIVEACKED = "IDS_STATUSFLAG_FAULTACTIVEACKED";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_STATUSFLAG_FAULTINACTIVENOTACKED" />.</summary>
            public const string IDS_STATUSFLAG_FAULTINACTIVENOTACKED = "IDS_STATUSFLAG_FAULTINACTIVENOTACKED";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_STATUSFLAG_INALACTIVE" />.</summary>
            public const string IDS_STATUSFLAG_INALACTIVE = "IDS_STATUSFLAG_INALACTIVE";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_STATUSFLAG_INALACTIVEACKED" />.</summary>
            public const string IDS_STATUSFLAG_INALACTIVEACKED = "IDS_STATUSFLAG_INALACTIVEACKED";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_STATUSFLAG_INALINACTIVENOTACKED" />.</summary>
            public const string IDS_STATUSFLAG_INALINACTIVENOTACKED = "IDS_STATUSFLAG_INALINACTIVENOTACKED";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_STATUSFLAG_OUTOFSERVICE" />.</summary>
            public const string IDS_STATUSFLAG_OUTOFSERVICE = "IDS_STATUSFLAG_OUTOFSERVICE";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_STATUSFLAG_OVERRIDDEN" />.</summary>
            public const string IDS_STATUSFLAG_OVERRIDDEN = "IDS_STATUSFLAG_OVERRIDDEN";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_STRINGTYPE" />.</summary>
            public const string IDS_STRINGTYPE = "IDS_STRINGTYPE";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_STRUCTUREDVIEW_LEVEL" />.</summary>
            public const string IDS_STRUCTUREDVIEW_LEVEL = "IDS_STRUCTUREDVIEW_LEVEL";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_STRUCTUREDVIEW_OBJECTS" />.</summary>
            public const string IDS_STRUCTUREDVIEW_OBJECTS = "IDS_STRUCTUREDVIEW_OBJECTS";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_STRUCTUREDVIEW_WATCHLIST_COLS" />.</summary>
            public const string IDS_STRUCTUREDVIEW_WATCHLIST_COLS = "IDS_STRUCTUREDVIEW_WATCHLIST_COLS";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_TABPAGE_NC_OBJECTS" />.</summary>
            public const string IDS_TABPAGE_NC_OBJECTS = "IDS_TABPAGE_NC_OBJECTS";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_TIME_GRID_COLS" />.</summary>
            public const string IDS_TIME_GRID_COLS = "IDS_TIME_GRID_COLS";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_TOFAULT" />.</summary>
            public const string IDS_TOFAULT = "IDS_TOFAULT";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_TONORMAL" />.</summary>
            public const string IDS_TONORMAL = "IDS_TONORMAL";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_TOOFFNORMAL" />.</summary>
            public const string IDS_TOOFFNORMAL = "IDS_TOOFFNORMAL";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_TOTAL" />.</summary>
            public const string IDS_TOTAL = "IDS_TOTAL";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_TREND_BG_FILLSTYLE_GRADIENT" />.</summary>
            public const string IDS_TREND_BG_FILLSTYLE_GRADIENT = "IDS_TREND_BG_FILLSTYLE_GRADIENT";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_TREND_BG_FILLSTYLE_PATTERN" />.</summary>
            public const string IDS_TREND_BG_FILLSTYLE_PATTERN = "IDS_TREND_BG_FILLSTYLE_PATTERN";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_TREND_BG_FILLSTYLE_SIMPLE" />.</summary>
            public const string IDS_TREND_BG_FILLSTYLE_SIMPLE = "IDS_TREND_BG_FILLSTYLE_SIMPLE";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_TRENDLOG_BUFFER_COLS" />.</summary>
            public const string IDS_TRENDLOG_BUFFER_COLS = "IDS_TRENDLOG_BUFFER_COLS";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_TRENDLOG_EXPORT_COLS" />.</summary>
            public const string IDS_TRENDLOG_EXPORT_COLS = "IDS_TRENDLOG_EXPORT_COLS";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_TRENDLOG_EXPORT_OK" />.</summary>
            public const string IDS_TRENDLOG_EXPORT_OK = "IDS_TRENDLOG_EXPORT_OK";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_TRENDLOG_EXPORTMULTIPLE_COLS" />.</summary>
            public const string IDS_TRENDLOG_EXPORTMULTIPLE_COLS = "IDS_TRENDLOG_EXPORTMULTIPLE_COLS";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_TRENDLOG_MULTIPLE_BUFFER_COLS" />.</summary>
            public const string IDS_TRENDLOG_MULTIPLE_BUFFER_COLS = "IDS_TRENDLOG_MULTIPLE_BUFFER_COLS";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_USERNAME" />.</summary>
            public const string IDS_USERNAME = "IDS_USERNAME";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_VENDORS_COLS" />.</summary>
            public const string IDS_VENDORS_COLS = "IDS_VENDORS_COLS";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_VMACENTRIES_COLS" />.</summary>
            public const string IDS_VMACENTRIES_COLS = "IDS_VMACENTRIES_COLS";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_W_WATCHLIST_DUPLICATE" />.</summary>
            public const string IDS_W_WATCHLIST_DUPLICATE = "IDS_W_WATCHLIST_DUPLICATE";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_W_WATCHLIST_DUPLICATES" />.</summary>
            public const string IDS_W_WATCHLIST_DUPLICATES = "IDS_W_WATCHLIST_DUPLICATES";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_WATCHLIST" />.</summary>
            public const string IDS_WATCHLIST = "IDS_WATCHLIST";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_WATCHLIST_COLS" />.</summary>
            public const string IDS_WATCHLIST_COLS = "IDS_WATCHLIST_COLS";
            
            /// <summary>The resource name for accessing <see cref="Resources.IDS_WATCHLIST_OBJECTCOUNT" />.</summary>
            public const string IDS_WATCHLIST_OBJECTCOUNT = "IDS_WATCHLIST_OBJECTCOUNT";
            
            /// <summary>The resource name for accessing <see cref="Resources.Info" />.</summary>
            public const string Info = "Info";
            
            /// <summary>The resource name for accessing <see cref="Resources.Label_Build" />.</summary>
            public const string Label_Build = "Label_Build";
            
            /// <summary>The resource name for accessing <see cref="Resources.Label_Release" />.</summary>
            public const string Label_Release = "Label_Release";
            
            /// <summary>The resource name for accessing <see cref="Resources.LED_green" />.</summary>
            public const string LED_green = "LED_green";
            
            /// <summary>The resource name for accessing <see cref="Resources.LED_off1" />.</summary>
            public const string LED_off1 = "LED_off1";
            
            /// <summary>The resource name for accessing <see cref="Resources.LED_red" />.</summary>
            public const string LED_red = "LED_red";
            
            /// <summary>The resource name for accessing <see cref="Resources.Network_Blue" />.</summary>
            public const string Network_Blue = "Network_Blue";
            
            /// <summary>The resource name for accessing <see cref="Resources.Network_Green" />.</summary>
            public const string Network_Green = "Network_Green";
            
            /// <summary>The resource name for accessing <see cref="Resources.ObjType_Accumulator" />.</summary>
            public const string ObjType_Accumulator = "ObjType_Accumulator";
            
            /// <summary>The resource name for accessing <see cref="Resources.ObjType_Analog_Input" />.</summary>
            public const string ObjType_Analog_Input = "ObjType_Analog_Input";
            
            /// <summary>The resource name for accessing <see cref="Resources.ObjType_Analog_Output" />.</summary>
            public const string ObjType_Analog_Output = "ObjType_Analog_Output";
            
            /// <summary>The resource name for accessing <see cref="Resources.ObjType_Analog_Value" />.</summary>
            public const string ObjType_Analog_Value = "ObjType_Analog_Value";
            
            /// <summary>The resource name for accessing <see cref="Resources.ObjType_Averaging" />.</summary>
            public const string ObjType_Averaging = "ObjType_Averaging";
            
            /// <summary>The resource name for accessing <see cref="Resources.ObjType_Binary_Input" />.</summary>
            public const string ObjType_Binary_Input = "ObjType_Binary_Input";
            
            /// <summary>The resource name for accessing <see cref="Resources.ObjType_Binary_Ouptut" />.</summary>
            public const string ObjType_Binary_Ouptut = "ObjType_Binary_Ouptut";
            
            /// <summary>The resource name for accessing <see cref="Resources.ObjType_Binary_Value" />.</summary>
            public const string ObjType_Binary_Value = "ObjType_Binary_Value";
            
            /// <summary>The resource name for accessing <see cref="Resources.ObjType_BitString_Value" />.</summary>
            public const string ObjType_BitString_Value = "ObjType_BitString_Value";
            
            /// <summary>The resource name for accessing <see cref="Resources.ObjType_Calendar" />.</summary>
            public const string ObjType_Calendar = "ObjType_Calendar";
            
            /// <summary>The resource name for accessing <see cref="Resources.ObjType_CharacterString_Value" />.</summary>
            public const string ObjType_CharacterString_Value = "ObjType_CharacterString_Value";
            
            /// <summary>The resource name for accessing <see cref="Resources.ObjType_Command" />.</summary>
            public const string ObjType_Command = "ObjType_Command";
            
            /// <summary>The resource name for accessing <see cref="Resources.ObjType_Date_Time_Value" />.</summary>
            public const string ObjType_Date_Time_Value = "ObjType_Date_Time_Value";
            
            /// <summary>The resource name for accessing <see cref="Resources.ObjType_Date_Value" />.</summary>
            public const string ObjType_Date_Value = "ObjType_Date_Value";
            
            /// <summary>The resource name for accessing <see cref="Resources.ObjType_Event_Enrollment" />.</summary>
            public const string ObjType_Event_Enrollment = "ObjType_Event_Enrollment";
            
            /// <summary>The resource name for accessing <see cref="Resources.ObjType_Eventlog" />.</summary>
            public const string ObjType_Eventlog = "ObjType_Eventlog";
            
            /// <summary>The resource name for accessing <see cref="Resources.ObjType_File" />.</summary>
            public const string ObjType_File = "ObjType_File";
            
            /// <summary>The resource name for accessing <see cref="Resources.ObjType_GlobalGroup" />.</summary>
            public const string ObjType_GlobalGroup = "ObjType_GlobalGroup";
            
            /// <summary>The resource name for accessing <see cref="Resources.ObjType_Group" />.</summary>
            public const string ObjType_Group = "ObjType_Group";
            
            /// <summary>The resource name for accessing <see cref="Resources.ObjType_Integer_Value" />.</summary>
            public const string ObjType_Integer_Value = "ObjType_Integer_Value";
            
            /// <summary>The resource name for accessing <see cref="Resources.ObjType_Large_Analog_Value" />.</summary>
            public const string ObjType_Large_Analog_Value = "ObjType_Large_Analog_Value";
            
            /// <summary>The resource name for accessing <see cref="Resources.ObjType_Lighting_Output" />.</summary>
            public const string ObjType_Lighting_Output = "ObjType_Lighting_Output";
            
            /// <summary>The resource name for accessing <see cref="Resources.ObjType_Loop" />.</summary>
            public const string ObjType_Loop = "ObjType_Loop";
            
            /// <summary>The resource name for accessing <see cref="Resources.ObjType_Multistate_Input" />.</summary>
            public const string ObjType_Multistate_Input = "ObjType_Multistate_Input";
            
            /// <summary>The resource name for accessing <see cref="Resources.ObjType_Multistate_Output" />.</summary>
            public const string ObjType_Multistate_Output = "ObjType_Multistate_Output";
            
            /// <summary>The resource name for accessing <see cref="Resources.ObjType_Multistate_Value" />.</summary>
            public const string ObjType_Multistate_Value = "ObjType_Multistate_Value";
            
            /// <summary>The resource name for accessing <see cref="Resources.ObjType_NetworkPort" />.</summary>
            public const string ObjType_NetworkPort = "ObjType_NetworkPort";
            
            /// <summary>The resource name for accessing <see cref="Resources.ObjType_Notification_Class" />.</summary>
            public const string ObjType_Notification_Class = "ObjType_Notification_Class";
            
            /// <summary>The resource name for accessing <see cref="Resources.ObjType_OctetString_Value" />.</summary>
            public const string ObjType_OctetString_Value = "ObjType_OctetString_Value";
            
            /// <summary>The resource name for accessing <see cref="Resources.ObjType_Positive_Integer_Value" />.</summary>
            public const string ObjType_Positive_Integer_Value = "ObjType_Positive_Integer_Value";
            
            /// <summary>The resource name for accessing <see cref="Resources.ObjType_Program" />.</summary>
            public const string ObjType_Program = "ObjType_Program";
            
            /// <summary>The resource name for accessing <see cref="Resources.ObjType_Pulse_Converter" />.</summary>
            public const string ObjType_Pulse_Converter = "ObjType_Pulse_Converter";
            
            /// <summary>The resource name for accessing <see cref="Resources.ObjType_Schedule" />.</summary>
            public const string ObjType_Schedule = "ObjType_Schedule";
            
            /// <summary>The resource name for accessing <see cref="Resources.ObjType_Structured_View" />.</summary>
            public const string ObjType_Structured_View = "ObjType_Structured_View";
            
            /// <summary>The resource name for accessing <see cref="Resources.ObjType_Time_Value" />.</summary>
            public const string ObjType_Time_Value = "ObjType_Time_Value";
            
            /// <summary>The resource name for accessing <see cref="Resources.ObjType_Trendlog" />.</summary>
            public const string ObjType_Trendlog = "ObjType_Trendlog";
            
            /// <summary>The resource name for accessing <see cref="Resources.ObjType_TrendlogMultiple" />.</summary>
            public const string ObjType_TrendlogMultiple = "ObjType_TrendlogMultiple";
            
            /// <summary>The resource name for accessing <see cref="Resources.Ok_Green_16" />.</summary>
            public const string Ok_Green_16 = "Ok_Green_16";
            
            /// <summary>The resource name for accessing <see cref="Resources.Paste1" />.</summary>
            public const string Paste1 = "Paste1";
            
            /// <summary>The resource name for accessing <see cref="Resources.Print" />.</summary>
            public const string Print = "Print";
            
            /// <summary>The resource name for accessing <see cref="Resources.PropertyFilterAll" />.</summary>
            public const string PropertyFilterAll = "PropertyFilterAll";
            
            /// <summary>The resource name for accessing <see cref="Resources.PropertyFilterProprietary" />.</summary>
            public const string PropertyFilterProprietary = "PropertyFilterProprietary";
            
            /// <summary>The resource name for accessing <see cref="Resources.PropertyFilterStandard" />.</summary>
            public const string PropertyFilterStandard = "PropertyFilterStandard";
            
            /// <summary>The resource name for accessing <see cref="Resources.Refresh" />.</summary>
            public const string Refresh = "Refresh";
            
            /// <summary>The resource name for accessing <see cref="Resources.Refresh_16" />.</summary>
            public const string Refresh_16 = "Refresh_16";
            
            /// <summary>The resource name for accessing <see cref="Resources.Send2IO_16" />.</summary>
            public const string Send2IO_16 = "Send2IO_16";
            
            /// <summary>The resource name for accessing <see cref="Resources.Send2PDM_16" />.</summary>
            public const string Send2PDM_16 = "Send2PDM_16";
            
            /// <summary>The resource name for accessing <see cref="Resources.Status_FltActive_16" />.</summary>
            public const string Status_FltActive_16 = "Status_FltActive_16";
            
            /// <summary>The resource name for accessing <see cref="Resources.Status_FltInactive_16" />.</summary>
            public const string Status_FltInactive_16 = "Status_FltInactive_16";
            
            /// <summary>The resource name for accessing <see cref="Resources.Status_InAlActive_16" />.</summary>
            public const string Status_InAlActive_16 = "Status_InAlActive_16";
            
            /// <summary>The resource name for accessing <see cref="Resources.Status_InAlInactive_16" />.</summary>
            public const string Status_InAlInactive_16 = "Status_InAlInactive_16";
            
            /// <summary>The resource name for accessing <see cref="Resources.Status_OffLInActive_16" />.</summary>
            public const string Status_OffLInActive_16 = "Status_OffLInActive_16";
            
            /// <summary>The resource name for accessing <see cref="Resources.Status_OoS_16" />.</summary>
            public const string Status_OoS_16 = "Status_OoS_16";
            
            /// <summary>The resource name for accessing <see cref="Resources.Status_OoSInactive_16" />.</summary>
            public const string Status_OoSInactive_16 = "Status_OoSInactive_16";
            
            /// <summary>The resource name for accessing <see cref="Resources.Status_Ovr_16" />.</summary>
            public const string Status_Ovr_16 = "Status_Ovr_16";
            
            /// <summary>The resource name for accessing <see cref="Resources.Status_OvrInactive_16" />.</summary>
            public const string Status_OvrInactive_16 = "Status_OvrInactive_16";
            
            /// <summary>The resource name for accessing <see cref="Resources.Status_PrioSchedule_16" />.</summary>
            public const string Status_PrioSchedule_16 = "Status_PrioSchedule_16";
            
            /// <summary>The resource name for accessing <see cref="Resources.Trend" />.</summary>
            public const string Trend = "Trend";
            
            /// <summary>The resource name for accessing <see cref="Resources.Trend_16" />.</summary>
            public const string Trend_16 = "Trend_16";
            
            /// <summary>The resource name for accessing <see cref="Resources.Trend_List" />.</summary>
            public const string Trend_List = "Trend_List";
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((_resourceManager == null)) {
                    global::System.Threading.Monitor.Enter(InternalSyncObject);
                    try {
                        if ((_resourceManager == null)) {
                            global::System.Threading.Interlocked.Exchange(ref _resourceManager, new global::System.Resources.ResourceManager("ValbeRix.Properties.Resources", typeof(Resources).Assembly));
                        }
                    }
                    finally {
                        global::System.Threading.Monitor.Exit(InternalSyncObject);
                    }
                }
                return _resourceManager;
            }
        }
        
        public static object InternalSyncObject {
            get {
                if ((_internalSyncObject == null)) {
                    global::System.Threading.Interlocked.CompareExchange(ref _internalSyncObject, new object(), null);
                }
                return _internalSyncObject;
            }
        }
        
        /// <summary>Overrides the current thread's CurrentUICulture property for all resource lookups using this strongly typed resource class.</summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return _resourceCulture;
            }
            set {
                _resourceCulture = value;
            }
        }
        
        /// <summary>Look up a localized resource of type System.Drawing.Icon.</summary>
        public static global::System.Drawing.Icon About {
            get {
                object obj = ResourceManager.GetObject("About", _resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>Look up a localized resource of type System.Drawing.Bitmap.</summary>
        public static global::System.Drawing.Bitmap ValbeRix_Loop {
            get {
                object obj = ResourceManager.GetObject("ValbeRix_Loop", _resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>Look up a localized resource of type System.Drawing.Bitmap.</summary>
        public static global::System.Drawing.Bitmap BT_Event_Viewer {
            get {
                object obj = ResourceManager.GetObject("BT_Event_Viewer", _resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>Look up a localized resource of type System.Drawing.Bitmap.</summary>
        public static global::System.Drawing.Bitmap BusinessUserMale_16 {
            get {
                object obj = ResourceManager.GetObject("BusinessUserMale_16", _resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>Look up a localized resource of type System.Drawing.Bitmap.</summary>
        public static global::System.Drawing.Bitmap Calendar_Clock_16 {
            get {
                object obj = ResourceManager.GetObject("Calendar_Clock_16", _resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>Look up a localized resource of type System.Drawing.Icon.</summary>
        public static global::System.Drawing.Icon Database_Blue {
            get {
                object obj = ResourceManager.GetObject("Database_Blue", _resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>Look up a localized resource of type System.Drawing.Bitmap.</summary>
        public static global::System.Drawing.Bitmap Delete_16 {
            get {
                object obj = ResourceManager.GetObject("Delete_16", _resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>Look up a localized resource of type System.Drawing.Icon.</summary>
        public static global::System.Drawing.Icon Device_Green {
            get {
                object obj = ResourceManager.GetObject("Device_Green", _resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string Error_LicProductVer {
            get {
                return ResourceManager.GetString("Error_LicProductVer", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string Error_LicRead {
            get {
                return ResourceManager.GetString("Error_LicRead", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string Error_LicRead200 {
            get {
                return ResourceManager.GetString("Error_LicRead200", _resourceCulture);
            }
        }
        
        /// <summary>Look up a localized resource of type System.Drawing.Icon.</summary>
        public static global::System.Drawing.Icon Event_Algrithm_Inhibit {
            get {
                object obj = ResourceManager.GetObject("Event_Algrithm_Inhibit", _resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>Look up a localized resource of type System.Drawing.Bitmap.</summary>
        public static global::System.Drawing.Bitmap Export_CSV {
            get {
                object obj = ResourceManager.GetObject("Export_CSV", _resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>Look up a localized resource of type System.Drawing.Bitmap.</summary>
        public static global::System.Drawing.Bitmap Filter_16 {
            get {
                object obj = ResourceManager.GetObject("Filter_16", _resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>Look up a localized resource of type System.Drawing.Bitmap.</summary>
        public static global::System.Drawing.Bitmap Find {
            get {
                object obj = ResourceManager.GetObject("Find", _resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>Look up a localized resource of type System.Drawing.Icon.</summary>
        public static global::System.Drawing.Icon FolderABlue {
            get {
                object obj = ResourceManager.GetObject("FolderABlue", _resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_ACKED_TRANSITIONS {
            get {
                return ResourceManager.GetString("IDS_ACKED_TRANSITIONS", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_ACKNOWLEDGE_REQUIRED {
            get {
                return ResourceManager.GetString("IDS_ACKNOWLEDGE_REQUIRED", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_ACTIONCOMMANDSLIST_COLS {
            get {
                return ResourceManager.GetString("IDS_ACTIONCOMMANDSLIST_COLS", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_ACTIVECOVMULTIPLESUBSCRIPTIONS_COLS {
            get {
                return ResourceManager.GetString("IDS_ACTIVECOVMULTIPLESUBSCRIPTIONS_COLS", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_ACTIVECOVSUBSCRIPTIONS_COLS {
            get {
                return ResourceManager.GetString("IDS_ACTIVECOVSUBSCRIPTIONS_COLS", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_ALL_DEVICES {
            get {
                return ResourceManager.GetString("IDS_ALL_DEVICES", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_APDU_RETRIES {
            get {
                return ResourceManager.GetString("IDS_APDU_RETRIES", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_APDU_SEGMENTTIMEOUT {
            get {
                return ResourceManager.GetString("IDS_APDU_SEGMENTTIMEOUT", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_APDU_TIMEOUT {
            get {
                return ResourceManager.GetString("IDS_APDU_TIMEOUT", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_APP_TITLE {
            get {
                return ResourceManager.GetString("IDS_APP_TITLE", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_BACKUP {
            get {
                return ResourceManager.GetString("IDS_BACKUP", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_BACKUP_COLS {
            get {
                return ResourceManager.GetString("IDS_BACKUP_COLS", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_BACKUP_SUCCEEDED {
            get {
                return ResourceManager.GetString("IDS_BACKUP_SUCCEEDED", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_BACNET {
            get {
                return ResourceManager.GetString("IDS_BACNET", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_BDT {
            get {
                return ResourceManager.GetString("IDS_BDT", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_BDT_COLS {
            get {
                return ResourceManager.GetString("IDS_BDT_COLS", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_BITSTRINGVALUE_ALARMVALUE_COL {
            get {
                return ResourceManager.GetString("IDS_BITSTRINGVALUE_ALARMVALUE_COL", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_BITSTRINGVALUE_BITS_COLS {
            get {
                return ResourceManager.GetString("IDS_BITSTRINGVALUE_BITS_COLS", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_BITSTRINGVALUE_BITS2_COLS {
            get {
                return ResourceManager.GetString("IDS_BITSTRINGVALUE_BITS2_COLS", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_BITSTRINGVALUE_BITS3_COLS {
            get {
                return ResourceManager.GetString("IDS_BITSTRINGVALUE_BITS3_COLS", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_CHANGE_USENATIVETEXT {
            get {
                return ResourceManager.GetString("IDS_CHANGE_USENATIVETEXT", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_CHARS {
            get {
                return ResourceManager.GetString("IDS_CHARS", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_COMMUNICATION_STATE {
            get {
                return ResourceManager.GetString("IDS_COMMUNICATION_STATE", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_CONNECTION_TEST_COLS {
            get {
                return ResourceManager.GetString("IDS_CONNECTION_TEST_COLS", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_CONTROLINPUT_ERROR {
            get {
                return ResourceManager.GetString("IDS_CONTROLINPUT_ERROR", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_COUNT_DEVICES {
            get {
                return ResourceManager.GetString("IDS_COUNT_DEVICES", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_COUNT_OBJECTS {
            get {
                return ResourceManager.GetString("IDS_COUNT_OBJECTS", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_COUNT_VENDORS {
            get {
                return ResourceManager.GetString("IDS_COUNT_VENDORS", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_COVMULTIPLESUBSCRIPTION_DETAILS_COLS {
            get {
                return ResourceManager.GetString("IDS_COVMULTIPLESUBSCRIPTION_DETAILS_COLS", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_CROSSREF {
            get {
                return ResourceManager.GetString("IDS_CROSSREF", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_CROSSREF_EXPORT_COLS {
            get {
                return ResourceManager.GetString("IDS_CROSSREF_EXPORT_COLS", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_CROSSREF_LEVEL {
            get {
                return ResourceManager.GetString("IDS_CROSSREF_LEVEL", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_CROSSREF_OBJECTS {
            get {
                return ResourceManager.GetString("IDS_CROSSREF_OBJECTS", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_CSV_EXPORT_OK {
            get {
                return ResourceManager.GetString("IDS_CSV_EXPORT_OK", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_CURVALUE {
            get {
                return ResourceManager.GetString("IDS_CURVALUE", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_DATE_GRID_COLS {
            get {
                return ResourceManager.GetString("IDS_DATE_GRID_COLS", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_DAY {
            get {
                return ResourceManager.GetString("IDS_DAY", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_DELETE {
            get {
                return ResourceManager.GetString("IDS_DELETE", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_DEMOMODE {
            get {
                return ResourceManager.GetString("IDS_DEMOMODE", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_DEMOMODE_END {
            get {
                return ResourceManager.GetString("IDS_DEMOMODE_END", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_DEMOMODE_START {
            get {
                return ResourceManager.GetString("IDS_DEMOMODE_START", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_DEVICE {
            get {
                return ResourceManager.GetString("IDS_DEVICE", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_DEVICE_ADDRESS_BINDING {
            get {
                return ResourceManager.GetString("IDS_DEVICE_ADDRESS_BINDING", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_DEVICE_ADDRESS_BINDING_EXPORT_COLS {
            get {
                return ResourceManager.GetString("IDS_DEVICE_ADDRESS_BINDING_EXPORT_COLS", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_DEVICE_ADDRESS_BINDING_LEVEL {
            get {
                return ResourceManager.GetString("IDS_DEVICE_ADDRESS_BINDING_LEVEL", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_DEVICE_ADDRESS_BINDING_OBJECTS {
            get {
                return ResourceManager.GetString("IDS_DEVICE_ADDRESS_BINDING_OBJECTS", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_DEVICES {
            get {
                return ResourceManager.GetString("IDS_DEVICES", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_DEVICES_BACKUPRESTORE {
            get {
                return ResourceManager.GetString("IDS_DEVICES_BACKUPRESTORE", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_DEVICES_DATETIME {
            get {
                return ResourceManager.GetString("IDS_DEVICES_DATETIME", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_DEVICES_OBJTYPES {
            get {
                return ResourceManager.GetString("IDS_DEVICES_OBJTYPES", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_DEVICES_PROTOCOL {
            get {
                return ResourceManager.GetString("IDS_DEVICES_PROTOCOL", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_DEVICES_SERVICES {
            get {
                return ResourceManager.GetString("IDS_DEVICES_SERVICES", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_DEVICES_VERSION {
            get {
                return ResourceManager.GetString("IDS_DEVICES_VERSION", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_E_BACNETPORT {
            get {
                return ResourceManager.GetString("IDS_E_BACNETPORT", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_E_CLONESCHEDULE {
            get {
                return ResourceManager.GetString("IDS_E_CLONESCHEDULE", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_E_DATE {
            get {
                return ResourceManager.GetString("IDS_E_DATE", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_E_DATETIME {
            get {
                return ResourceManager.GetString("IDS_E_DATETIME", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_E_DELETE_ACTIVEPROJECT {
            get {
                return ResourceManager.GetString("IDS_E_DELETE_ACTIVEPROJECT", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_E_DEMOMODE_START {
            get {
                return ResourceManager.GetString("IDS_E_DEMOMODE_START", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_E_DEVICE_NOT_FOUND {
            get {
                return ResourceManager.GetString("IDS_E_DEVICE_NOT_FOUND", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_E_GROUP_MEMBER_NAMES {
            get {
                return ResourceManager.GetString("IDS_E_GROUP_MEMBER_NAMES", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_E_INVALID {
            get {
                return ResourceManager.GetString("IDS_E_INVALID", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_E_INVALID_BACKUP_NAME {
            get {
                return ResourceManager.GetString("IDS_E_INVALID_BACKUP_NAME", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_E_IPADDR {
            get {
                return ResourceManager.GetString("IDS_E_IPADDR", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_E_LICADDRLIMIT {
            get {
                return ResourceManager.GetString("IDS_E_LICADDRLIMIT", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_E_OBJECT_PROPERTY_DUPLICATE {
            get {
                return ResourceManager.GetString("IDS_E_OBJECT_PROPERTY_DUPLICATE", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_E_READ_TIMEOUT {
            get {
                return ResourceManager.GetString("IDS_E_READ_TIMEOUT", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_E_READ_UNKOWN_DEVICE {
            get {
                return ResourceManager.GetString("IDS_E_READ_UNKOWN_DEVICE", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_E_READ_UNKOWN_DEVICES {
            get {
                return ResourceManager.GetString("IDS_E_READ_UNKOWN_DEVICES", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_E_SELECT {
            get {
                return ResourceManager.GetString("IDS_E_SELECT", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_E_STARTPROCESS {
            get {
                return ResourceManager.GetString("IDS_E_STARTPROCESS", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_E_TEXT {
            get {
                return ResourceManager.GetString("IDS_E_TEXT", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_E_TIME {
            get {
                return ResourceManager.GetString("IDS_E_TIME", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_E_TIMEOUT {
            get {
                return ResourceManager.GetString("IDS_E_TIMEOUT", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_E_UNEXPECTED_DATATYPE {
            get {
                return ResourceManager.GetString("IDS_E_UNEXPECTED_DATATYPE", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_E_VALUE_RANGE {
            get {
                return ResourceManager.GetString("IDS_E_VALUE_RANGE", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_E_WATCHLISTS_OPEN {
            get {
                return ResourceManager.GetString("IDS_E_WATCHLISTS_OPEN", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_E_WRITE_TIMEOUT {
            get {
                return ResourceManager.GetString("IDS_E_WRITE_TIMEOUT", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_EDIT_CALENDAR {
            get {
                return ResourceManager.GetString("IDS_EDIT_CALENDAR", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_EDIT_SCHEDULE {
            get {
                return ResourceManager.GetString("IDS_EDIT_SCHEDULE", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_ERROR {
            get {
                return ResourceManager.GetString("IDS_ERROR", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_EVENT_PRIORITIES {
            get {
                return ResourceManager.GetString("IDS_EVENT_PRIORITIES", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_EVENT_TIMESTAMPS {
            get {
                return ResourceManager.GetString("IDS_EVENT_TIMESTAMPS", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_EVENTLOG_BUFFER_COLS {
            get {
                return ResourceManager.GetString("IDS_EVENTLOG_BUFFER_COLS", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_EVENTTIMESTAMPS_COLS {
            get {
                return ResourceManager.GetString("IDS_EVENTTIMESTAMPS_COLS", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_EVENTVIEWER {
            get {
                return ResourceManager.GetString("IDS_EVENTVIEWER", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_EVENTVIEWER_COLS {
            get {
                return ResourceManager.GetString("IDS_EVENTVIEWER_COLS", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_EVENTVIEWER_EVENTCOUNT {
            get {
                return ResourceManager.GetString("IDS_EVENTVIEWER_EVENTCOUNT", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_FDT {
            get {
                return ResourceManager.GetString("IDS_FDT", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_FDT_COLS {
            get {
                return ResourceManager.GetString("IDS_FDT_COLS", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_FINDREPLACE {
            get {
                return ResourceManager.GetString("IDS_FINDREPLACE", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_FOLDERDIALOG_DESCRIPTION {
            get {
                return ResourceManager.GetString("IDS_FOLDERDIALOG_DESCRIPTION", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_GRAPHIC {
            get {
                return ResourceManager.GetString("IDS_GRAPHIC", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_GROUP_MEMBER_LIST_COLS {
            get {
                return ResourceManager.GetString("IDS_GROUP_MEMBER_LIST_COLS", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_GROUP_MEMBERS_COLS {
            get {
                return ResourceManager.GetString("IDS_GROUP_MEMBERS_COLS", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_HISTLOAD_COLS {
            get {
                return ResourceManager.GetString("IDS_HISTLOAD_COLS", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_HISTORY {
            get {
                return ResourceManager.GetString("IDS_HISTORY", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_IPADDRESS {
            get {
                return ResourceManager.GetString("IDS_IPADDRESS", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_IPADDRESS_INVALID {
            get {
                return ResourceManager.GetString("IDS_IPADDRESS_INVALID", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_KNOWNDEVICES {
            get {
                return ResourceManager.GetString("IDS_KNOWNDEVICES", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_LENGTH {
            get {
                return ResourceManager.GetString("IDS_LENGTH", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_LIST {
            get {
                return ResourceManager.GetString("IDS_LIST", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_MACADDRESS {
            get {
                return ResourceManager.GetString("IDS_MACADDRESS", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_MS {
            get {
                return ResourceManager.GetString("IDS_MS", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_NA {
            get {
                return ResourceManager.GetString("IDS_NA", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_NCOBJ_NOTFOUND {
            get {
                return ResourceManager.GetString("IDS_NCOBJ_NOTFOUND", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_NETWORKNUMBER {
            get {
                return ResourceManager.GetString("IDS_NETWORKNUMBER", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_NEWVALUE {
            get {
                return ResourceManager.GetString("IDS_NEWVALUE", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_NONE_PRIORITY {
            get {
                return ResourceManager.GetString("IDS_NONE_PRIORITY", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_NOTIFICATIONCLASS_OBJECTS_COLS {
            get {
                return ResourceManager.GetString("IDS_NOTIFICATIONCLASS_OBJECTS_COLS", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_OBJECT {
            get {
                return ResourceManager.GetString("IDS_OBJECT", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_OBJECT_PROPERTY {
            get {
                return ResourceManager.GetString("IDS_OBJECT_PROPERTY", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_OBJECTS {
            get {
                return ResourceManager.GetString("IDS_OBJECTS", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_OBJECTS_CALENDAR_COLS {
            get {
                return ResourceManager.GetString("IDS_OBJECTS_CALENDAR_COLS", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_OBJECTS_DEFAULT_COLS {
            get {
                return ResourceManager.GetString("IDS_OBJECTS_DEFAULT_COLS", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_OBJECTS_DEVICE_COLS {
            get {
                return ResourceManager.GetString("IDS_OBJECTS_DEVICE_COLS", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_OBJECTS_NOTIFICATIONCLASSASSIGNED_COLS {
            get {
                return ResourceManager.GetString("IDS_OBJECTS_NOTIFICATIONCLASSASSIGNED_COLS", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_OBJECTS_NOTIFICATIONCLASSUNASSIGNED_COLS {
            get {
                return ResourceManager.GetString("IDS_OBJECTS_NOTIFICATIONCLASSUNASSIGNED_COLS", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_OBJECTS_SCHEDULE_COLS {
            get {
                return ResourceManager.GetString("IDS_OBJECTS_SCHEDULE_COLS", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_OBJECTS_TRENDLOG_COLS {
            get {
                return ResourceManager.GetString("IDS_OBJECTS_TRENDLOG_COLS", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_OBJNAME_FIELDS_COLS {
            get {
                return ResourceManager.GetString("IDS_OBJNAME_FIELDS_COLS", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_OBJNAME_MASK_9 {
            get {
                return ResourceManager.GetString("IDS_OBJNAME_MASK_9", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_OBJNAME_MASK_A {
            get {
                return ResourceManager.GetString("IDS_OBJNAME_MASK_A", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_OBJNAME_MASK_I {
            get {
                return ResourceManager.GetString("IDS_OBJNAME_MASK_I", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_OBJNAME_MASK_L {
            get {
                return ResourceManager.GetString("IDS_OBJNAME_MASK_L", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_OBJNAME_MASK_T {
            get {
                return ResourceManager.GetString("IDS_OBJNAME_MASK_T", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_OBJNAME_MASK_U {
            get {
                return ResourceManager.GetString("IDS_OBJNAME_MASK_U", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_OBJTYPES_COLS {
            get {
                return ResourceManager.GetString("IDS_OBJTYPES_COLS", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_OCTETSTRINGVALUE_BYTES_COLS {
            get {
                return ResourceManager.GetString("IDS_OCTETSTRINGVALUE_BYTES_COLS", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_ODB_COMMAND_SYMBOL_DEFAULT {
            get {
                return ResourceManager.GetString("IDS_ODB_COMMAND_SYMBOL_DEFAULT", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_ODB_COMMAND_SYMBOL_DISABLED {
            get {
                return ResourceManager.GetString("IDS_ODB_COMMAND_SYMBOL_DISABLED", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_ODB_COMMAND_SYMBOL_LIFESAFETY {
            get {
                return ResourceManager.GetString("IDS_ODB_COMMAND_SYMBOL_LIFESAFETY", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_ODB_COMMAND_SYMBOL_MANUAL {
            get {
                return ResourceManager.GetString("IDS_ODB_COMMAND_SYMBOL_MANUAL", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_ODB_COMMAND_SYMBOL_SCHEDULE {
            get {
                return ResourceManager.GetString("IDS_ODB_COMMAND_SYMBOL_SCHEDULE", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_ODB_COMMAND_SYMBOL_UNITPROTECT {
            get {
                return ResourceManager.GetString("IDS_ODB_COMMAND_SYMBOL_UNITPROTECT", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_OVERVIEW {
            get {
                return ResourceManager.GetString("IDS_OVERVIEW", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_OVERVIEW_ADDR {
            get {
                return ResourceManager.GetString("IDS_OVERVIEW_ADDR", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_OVERVIEW_DEVICES {
            get {
                return ResourceManager.GetString("IDS_OVERVIEW_DEVICES", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_OVERVIEW_DEVICES_OBJTYPES {
            get {
                return ResourceManager.GetString("IDS_OVERVIEW_DEVICES_OBJTYPES", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_OVERVIEW_GENERAL {
            get {
                return ResourceManager.GetString("IDS_OVERVIEW_GENERAL", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_OVERVIEW_OBJTYPES {
            get {
                return ResourceManager.GetString("IDS_OVERVIEW_OBJTYPES", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_OVERVIEW_SWGWNC {
            get {
                return ResourceManager.GetString("IDS_OVERVIEW_SWGWNC", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_OVERVIEW_VENDORS {
            get {
                return ResourceManager.GetString("IDS_OVERVIEW_VENDORS", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_OVERVIEWGENERAL_COLS {
            get {
                return ResourceManager.GetString("IDS_OVERVIEWGENERAL_COLS", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_OVERVIEWOBJTYPES_COLS {
            get {
                return ResourceManager.GetString("IDS_OVERVIEWOBJTYPES_COLS", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_PASTE_OBJNAME {
            get {
                return ResourceManager.GetString("IDS_PASTE_OBJNAME", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_PLAUSIBILITY {
            get {
                return ResourceManager.GetString("IDS_PLAUSIBILITY", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_PLAUSIBILITY_APDU {
            get {
                return ResourceManager.GetString("IDS_PLAUSIBILITY_APDU", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_PLAUSIBILITY_NC_ERROR1 {
            get {
                return ResourceManager.GetString("IDS_PLAUSIBILITY_NC_ERROR1", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_PLAUSIBILITY_NC_INCORRECT {
            get {
                return ResourceManager.GetString("IDS_PLAUSIBILITY_NC_INCORRECT", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_PLAUSIBILITY_NC_MISSING {
            get {
                return ResourceManager.GetString("IDS_PLAUSIBILITY_NC_MISSING", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_PLAUSIBILITY_NC_NOTREFERENCED {
            get {
                return ResourceManager.GetString("IDS_PLAUSIBILITY_NC_NOTREFERENCED", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_PLAUSIBILITY_OBJNAMEDUPLICATES {
            get {
                return ResourceManager.GetString("IDS_PLAUSIBILITY_OBJNAMEDUPLICATES", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_PLAUSIBILITY_OBJNAMESTRUCTURE {
            get {
                return ResourceManager.GetString("IDS_PLAUSIBILITY_OBJNAMESTRUCTURE", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_PLAUSIBILITY_TEXTLEN {
            get {
                return ResourceManager.GetString("IDS_PLAUSIBILITY_TEXTLEN", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_PRIORITY {
            get {
                return ResourceManager.GetString("IDS_PRIORITY", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_PRIORITY_ARRAY_COLS {
            get {
                return ResourceManager.GetString("IDS_PRIORITY_ARRAY_COLS", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_PROJECT {
            get {
                return ResourceManager.GetString("IDS_PROJECT", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_PROPERTIES {
            get {
                return ResourceManager.GetString("IDS_PROPERTIES", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_PROPERTIES_COLS {
            get {
                return ResourceManager.GetString("IDS_PROPERTIES_COLS", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_PROPERTIES_PROPRIETARY {
            get {
                return ResourceManager.GetString("IDS_PROPERTIES_PROPRIETARY", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_PROPERTIES_STANDARD {
            get {
                return ResourceManager.GetString("IDS_PROPERTIES_STANDARD", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_PROPERTIES2_COLS {
            get {
                return ResourceManager.GetString("IDS_PROPERTIES2_COLS", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_QUERY_ADD_DUPLICATE_BDT {
            get {
                return ResourceManager.GetString("IDS_QUERY_ADD_DUPLICATE_BDT", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_QUERY_BACKUP_OVERWRITE {
            get {
                return ResourceManager.GetString("IDS_QUERY_BACKUP_OVERWRITE", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_QUERY_DELETE_ACTION {
            get {
                return ResourceManager.GetString("IDS_QUERY_DELETE_ACTION", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_QUERY_DELETE_ACTIONCOMMANDS {
            get {
                return ResourceManager.GetString("IDS_QUERY_DELETE_ACTIONCOMMANDS", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_QUERY_DELETE_BDT {
            get {
                return ResourceManager.GetString("IDS_QUERY_DELETE_BDT", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_QUERY_DELETE_HIST_DATA {
            get {
                return ResourceManager.GetString("IDS_QUERY_DELETE_HIST_DATA", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_QUERY_DELETE_OBJECT {
            get {
                return ResourceManager.GetString("IDS_QUERY_DELETE_OBJECT", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_QUERY_DELETE_WATCHLIST {
            get {
                return ResourceManager.GetString("IDS_QUERY_DELETE_WATCHLIST", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_QUERY_DELETEPROJECT {
            get {
                return ResourceManager.GetString("IDS_QUERY_DELETEPROJECT", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_QUERY_DEVICEUUID_REFRESH {
            get {
                return ResourceManager.GetString("IDS_QUERY_DEVICEUUID_REFRESH", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_QUERY_ENTRY_REMOVE {
            get {
                return ResourceManager.GetString("IDS_QUERY_ENTRY_REMOVE", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_QUERY_MODIFIED {
            get {
                return ResourceManager.GetString("IDS_QUERY_MODIFIED", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_QUERY_NO_DELIMITER {
            get {
                return ResourceManager.GetString("IDS_QUERY_NO_DELIMITER", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_QUERY_RECIPIENT_REMOVE {
            get {
                return ResourceManager.GetString("IDS_QUERY_RECIPIENT_REMOVE", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_QUERY_REMOVE_FROM_WATCHLIST {
            get {
                return ResourceManager.GetString("IDS_QUERY_REMOVE_FROM_WATCHLIST", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_QUERY_REPLACE {
            get {
                return ResourceManager.GetString("IDS_QUERY_REPLACE", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_QUERY_RESET {
            get {
                return ResourceManager.GetString("IDS_QUERY_RESET", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_QUERY_RESTORE_WARNING {
            get {
                return ResourceManager.GetString("IDS_QUERY_RESTORE_WARNING", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_READ {
            get {
                return ResourceManager.GetString("IDS_READ", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_READ_LOGBUFFER {
            get {
                return ResourceManager.GetString("IDS_READ_LOGBUFFER", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_RECIPIENT {
            get {
                return ResourceManager.GetString("IDS_RECIPIENT", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_RECIPIENTLIST_COLS {
            get {
                return ResourceManager.GetString("IDS_RECIPIENTLIST_COLS", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_REPLACE {
            get {
                return ResourceManager.GetString("IDS_REPLACE", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_REPLACE_OK {
            get {
                return ResourceManager.GetString("IDS_REPLACE_OK", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_RESET {
            get {
                return ResourceManager.GetString("IDS_RESET", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_RESTORE {
            get {
                return ResourceManager.GetString("IDS_RESTORE", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_RESTORE_COLS {
            get {
                return ResourceManager.GetString("IDS_RESTORE_COLS", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_RESTORE_SUCCEEDED {
            get {
                return ResourceManager.GetString("IDS_RESTORE_SUCCEEDED", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_RESULT {
            get {
                return ResourceManager.GetString("IDS_RESULT", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_ROUTERENTRIES_COLS {
            get {
                return ResourceManager.GetString("IDS_ROUTERENTRIES_COLS", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_SAVE_CSV {
            get {
                return ResourceManager.GetString("IDS_SAVE_CSV", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_SCAN {
            get {
                return ResourceManager.GetString("IDS_SCAN", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_SEND {
            get {
                return ResourceManager.GetString("IDS_SEND", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_SERVICES_COLS {
            get {
                return ResourceManager.GetString("IDS_SERVICES_COLS", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_STATETEXT_EDIT_COLS {
            get {
                return ResourceManager.GetString("IDS_STATETEXT_EDIT_COLS", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_STATUS_FLAGS {
            get {
                return ResourceManager.GetString("IDS_STATUS_FLAGS", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_STATUSFLAG_FAULTACTIVE {
            get {
                return ResourceManager.GetString("IDS_STATUSFLAG_FAULTACTIVE", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_STATUSFLAG_FAULTACTIVEACKED {
            get {
                return ResourceManager.GetString("IDS_STATUSFLAG_FAULTACTIVEACKED", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_STATUSFLAG_FAULTINACTIVENOTACKED {
            get {
                return ResourceManager.GetString("IDS_STATUSFLAG_FAULTINACTIVENOTACKED", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_STATUSFLAG_INALACTIVE {
            get {
                return ResourceManager.GetString("IDS_STATUSFLAG_INALACTIVE", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_STATUSFLAG_INALACTIVEACKED {
            get {
                return ResourceManager.GetString("IDS_STATUSFLAG_INALACTIVEACKED", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_STATUSFLAG_INALINACTIVENOTACKED {
            get {
                return ResourceManager.GetString("IDS_STATUSFLAG_INALINACTIVENOTACKED", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_STATUSFLAG_OUTOFSERVICE {
            get {
                return ResourceManager.GetString("IDS_STATUSFLAG_OUTOFSERVICE", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_STATUSFLAG_OVERRIDDEN {
            get {
                return ResourceManager.GetString("IDS_STATUSFLAG_OVERRIDDEN", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_STRINGTYPE {
            get {
                return ResourceManager.GetString("IDS_STRINGTYPE", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_STRUCTUREDVIEW_LEVEL {
            get {
                return ResourceManager.GetString("IDS_STRUCTUREDVIEW_LEVEL", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_STRUCTUREDVIEW_OBJECTS {
            get {
                return ResourceManager.GetString("IDS_STRUCTUREDVIEW_OBJECTS", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_STRUCTUREDVIEW_WATCHLIST_COLS {
            get {
                return ResourceManager.GetString("IDS_STRUCTUREDVIEW_WATCHLIST_COLS", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_TABPAGE_NC_OBJECTS {
            get {
                return ResourceManager.GetString("IDS_TABPAGE_NC_OBJECTS", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_TIME_GRID_COLS {
            get {
                return ResourceManager.GetString("IDS_TIME_GRID_COLS", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_TOFAULT {
            get {
                return ResourceManager.GetString("IDS_TOFAULT", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_TONORMAL {
            get {
                return ResourceManager.GetString("IDS_TONORMAL", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_TOOFFNORMAL {
            get {
                return ResourceManager.GetString("IDS_TOOFFNORMAL", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_TOTAL {
            get {
                return ResourceManager.GetString("IDS_TOTAL", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_TREND_BG_FILLSTYLE_GRADIENT {
            get {
                return ResourceManager.GetString("IDS_TREND_BG_FILLSTYLE_GRADIENT", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_TREND_BG_FILLSTYLE_PATTERN {
            get {
                return ResourceManager.GetString("IDS_TREND_BG_FILLSTYLE_PATTERN", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_TREND_BG_FILLSTYLE_SIMPLE {
            get {
                return ResourceManager.GetString("IDS_TREND_BG_FILLSTYLE_SIMPLE", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_TRENDLOG_BUFFER_COLS {
            get {
                return ResourceManager.GetString("IDS_TRENDLOG_BUFFER_COLS", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_TRENDLOG_EXPORT_COLS {
            get {
                return ResourceManager.GetString("IDS_TRENDLOG_EXPORT_COLS", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_TRENDLOG_EXPORT_OK {
            get {
                return ResourceManager.GetString("IDS_TRENDLOG_EXPORT_OK", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_TRENDLOG_EXPORTMULTIPLE_COLS {
            get {
                return ResourceManager.GetString("IDS_TRENDLOG_EXPORTMULTIPLE_COLS", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_TRENDLOG_MULTIPLE_BUFFER_COLS {
            get {
                return ResourceManager.GetString("IDS_TRENDLOG_MULTIPLE_BUFFER_COLS", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_USERNAME {
            get {
                return ResourceManager.GetString("IDS_USERNAME", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_VENDORS_COLS {
            get {
                return ResourceManager.GetString("IDS_VENDORS_COLS", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_VMACENTRIES_COLS {
            get {
                return ResourceManager.GetString("IDS_VMACENTRIES_COLS", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_W_WATCHLIST_DUPLICATE {
            get {
                return ResourceManager.GetString("IDS_W_WATCHLIST_DUPLICATE", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_W_WATCHLIST_DUPLICATES {
            get {
                return ResourceManager.GetString("IDS_W_WATCHLIST_DUPLICATES", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_WATCHLIST {
            get {
                return ResourceManager.GetString("IDS_WATCHLIST", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_WATCHLIST_COLS {
            get {
                return ResourceManager.GetString("IDS_WATCHLIST_COLS", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string IDS_WATCHLIST_OBJECTCOUNT {
            get {
                return ResourceManager.GetString("IDS_WATCHLIST_OBJECTCOUNT", _resourceCulture);
            }
        }
        
        /// <summary>Look up a localized resource of type System.Drawing.Bitmap.</summary>
        public static global::System.Drawing.Bitmap Info {
            get {
                object obj = ResourceManager.GetObject("Info", _resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string Label_Build {
            get {
                return ResourceManager.GetString("Label_Build", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string Label_Release {
            get {
                return ResourceManager.GetString("Label_Release", _resourceCulture);
            }
        }
        
        /// <summary>Look up a localized resource of type System.Drawing.Bitmap.</summary>
        public static global::System.Drawing.Bitmap LED_green {
            get {
                object obj = ResourceManager.GetObject("LED_green", _resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>Look up a localized resource of type System.Drawing.Bitmap.</summary>
        public static global::System.Drawing.Bitmap LED_off1 {
            get {
                object obj = ResourceManager.GetObject("LED_off1", _resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>Look up a localized resource of type System.Drawing.Bitmap.</summary>
        public static global::System.Drawing.Bitmap LED_red {
            get {
                object obj = ResourceManager.GetObject("LED_red", _resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>Look up a localized resource of type System.Drawing.Icon.</summary>
        public static global::System.Drawing.Icon Network_Blue {
            get {
                object obj = ResourceManager.GetObject("Network_Blue", _resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>Look up a localized resource of type System.Drawing.Icon.</summary>
        public static global::System.Drawing.Icon Network_Green {
            get {
                object obj = ResourceManager.GetObject("Network_Green", _resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>Look up a localized resource of type System.Drawing.Icon.</summary>
        public static global::System.Drawing.Icon ObjType_Accumulator {
            get {
                object obj = ResourceManager.GetObject("ObjType_Accumulator", _resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>Look up a localized resource of type System.Drawing.Icon.</summary>
        public static global::System.Drawing.Icon ObjType_Analog_Input {
            get {
                object obj = ResourceManager.GetObject("ObjType_Analog_Input", _resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>Look up a localized resource of type System.Drawing.Icon.</summary>
        public static global::System.Drawing.Icon ObjType_Analog_Output {
            get {
                object obj = ResourceManager.GetObject("ObjType_Analog_Output", _resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>Look up a localized resource of type System.Drawing.Icon.</summary>
        public static global::System.Drawing.Icon ObjType_Analog_Value {
            get {
                object obj = ResourceManager.GetObject("ObjType_Analog_Value", _resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>Look up a localized resource of type System.Drawing.Icon.</summary>
        public static global::System.Drawing.Icon ObjType_Averaging {
            get {
                object obj = ResourceManager.GetObject("ObjType_Averaging", _resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>Look up a localized resource of type System.Drawing.Icon.</summary>
        public static global::System.Drawing.Icon ObjType_Binary_Input {
            get {
                object obj = ResourceManager.GetObject("ObjType_Binary_Input", _resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>Look up a localized resource of type System.Drawing.Icon.</summary>
        public static global::System.Drawing.Icon ObjType_Binary_Ouptut {
            get {
                object obj = ResourceManager.GetObject("ObjType_Binary_Ouptut", _resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>Look up a localized resource of type System.Drawing.Icon.</summary>
        public static global::System.Drawing.Icon ObjType_Binary_Value {
            get {
                object obj = ResourceManager.GetObject("ObjType_Binary_Value", _resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>Look up a localized resource of type System.Drawing.Icon.</summary>
        public static global::System.Drawing.Icon ObjType_BitString_Value {
            get {
                object obj = ResourceManager.GetObject("ObjType_BitString_Value", _resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>Look up a localized resource of type System.Drawing.Icon.</summary>
        public static global::System.Drawing.Icon ObjType_Calendar {
            get {
                object obj = ResourceManager.GetObject("ObjType_Calendar", _resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>Look up a localized resource of type System.Drawing.Icon.</summary>
        public static global::System.Drawing.Icon ObjType_CharacterString_Value {
            get {
                object obj = ResourceManager.GetObject("ObjType_CharacterString_Value", _resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>Look up a localized resource of type System.Drawing.Icon.</summary>
        public static global::System.Drawing.Icon ObjType_Command {
            get {
                object obj = ResourceManager.GetObject("ObjType_Command", _resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>Look up a localized resource of type System.Drawing.Icon.</summary>
        public static global::System.Drawing.Icon ObjType_Date_Time_Value {
            get {
                object obj = ResourceManager.GetObject("ObjType_Date_Time_Value", _resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>Look up a localized resource of type System.Drawing.Icon.</summary>
        public static global::System.Drawing.Icon ObjType_Date_Value {
            get {
                object obj = ResourceManager.GetObject("ObjType_Date_Value", _resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>Look up a localized resource of type System.Drawing.Icon.</summary>
        public static global::System.Drawing.Icon ObjType_Event_Enrollment {
            get {
                object obj = ResourceManager.GetObject("ObjType_Event_Enrollment", _resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>Look up a localized resource of type System.Drawing.Icon.</summary>
        public static global::System.Drawing.Icon ObjType_Eventlog {
            get {
                object obj = ResourceManager.GetObject("ObjType_Eventlog", _resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>Look up a localized resource of type System.Drawing.Icon.</summary>
        public static global::System.Drawing.Icon ObjType_File {
            get {
                object obj = ResourceManager.GetObject("ObjType_File", _resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>Look up a localized resource of type System.Drawing.Icon.</summary>
        public static global::System.Drawing.Icon ObjType_GlobalGroup {
            get {
                object obj = ResourceManager.GetObject("ObjType_GlobalGroup", _resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>Look up a localized resource of type System.Drawing.Icon.</summary>
        public static global::System.Drawing.Icon ObjType_Group {
            get {
                object obj = ResourceManager.GetObject("ObjType_Group", _resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>Look up a localized resource of type System.Drawing.Icon.</summary>
        public static global::System.Drawing.Icon ObjType_Integer_Value {
            get {
                object obj = ResourceManager.GetObject("ObjType_Integer_Value", _resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>Look up a localized resource of type System.Drawing.Icon.</summary>
        public static global::System.Drawing.Icon ObjType_Large_Analog_Value {
            get {
                object obj = ResourceManager.GetObject("ObjType_Large_Analog_Value", _resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>Look up a localized resource of type System.Drawing.Icon.</summary>
        public static global::System.Drawing.Icon ObjType_Lighting_Output {
            get {
                object obj = ResourceManager.GetObject("ObjType_Lighting_Output", _resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>Look up a localized resource of type System.Drawing.Icon.</summary>
        public static global::System.Drawing.Icon ObjType_Loop {
            get {
                object obj = ResourceManager.GetObject("ObjType_Loop", _resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>Look up a localized resource of type System.Drawing.Icon.</summary>
        public static global::System.Drawing.Icon ObjType_Multistate_Input {
            get {
                object obj = ResourceManager.GetObject("ObjType_Multistate_Input", _resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>Look up a localized resource of type System.Drawing.Icon.</summary>
        public static global::System.Drawing.Icon ObjType_Multistate_Output {
            get {
                object obj = ResourceManager.GetObject("ObjType_Multistate_Output", _resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>Look up a localized resource of type System.Drawing.Icon.</summary>
        public static global::System.Drawing.Icon ObjType_Multistate_Value {
            get {
                object obj = ResourceManager.GetObject("ObjType_Multistate_Value", _resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>Look up a localized resource of type System.Drawing.Icon.</summary>
        public static global::System.Drawing.Icon ObjType_NetworkPort {
            get {
                object obj = ResourceManager.GetObject("ObjType_NetworkPort", _resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>Look up a localized resource of type System.Drawing.Icon.</summary>
        public static global::System.Drawing.Icon ObjType_Notification_Class {
            get {
                object obj = ResourceManager.GetObject("ObjType_Notification_Class", _resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>Look up a localized resource of type System.Drawing.Icon.</summary>
        public static global::System.Drawing.Icon ObjType_OctetString_Value {
            get {
                object obj = ResourceManager.GetObject("ObjType_OctetString_Value", _resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>Look up a localized resource of type System.Drawing.Icon.</summary>
        public static global::System.Drawing.Icon ObjType_Positive_Integer_Value {
            get {
                object obj = ResourceManager.GetObject("ObjType_Positive_Integer_Value", _resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>Look up a localized resource of type System.Drawing.Icon.</summary>
        public static global::System.Drawing.Icon ObjType_Program {
            get {
                object obj = ResourceManager.GetObject("ObjType_Program", _resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>Look up a localized resource of type System.Drawing.Icon.</summary>
        public static global::System.Drawing.Icon ObjType_Pulse_Converter {
            get {
                object obj = ResourceManager.GetObject("ObjType_Pulse_Converter", _resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>Look up a localized resource of type System.Drawing.Icon.</summary>
        public static global::System.Drawing.Icon ObjType_Schedule {
            get {
                object obj = ResourceManager.GetObject("ObjType_Schedule", _resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>Look up a localized resource of type System.Drawing.Icon.</summary>
        public static global::System.Drawing.Icon ObjType_Structured_View {
            get {
                object obj = ResourceManager.GetObject("ObjType_Structured_View", _resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>Look up a localized resource of type System.Drawing.Icon.</summary>
        public static global::System.Drawing.Icon ObjType_Time_Value {
            get {
                object obj = ResourceManager.GetObject("ObjType_Time_Value", _resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>Look up a localized resource of type System.Drawing.Icon.</summary>
        public static global::System.Drawing.Icon ObjType_Trendlog {
            get {
                object obj = ResourceManager.GetObject("ObjType_Trendlog", _resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>Look up a localized resource of type System.Drawing.Icon.</summary>
        public static global::System.Drawing.Icon ObjType_TrendlogMultiple {
            get {
                object obj = ResourceManager.GetObject("ObjType_TrendlogMultiple", _resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>Look up a localized resource of type System.Drawing.Bitmap.</summary>
        public static global::System.Drawing.Bitmap Ok_Green_16 {
            get {
                object obj = ResourceManager.GetObject("Ok_Green_16", _resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>Look up a localized resource of type System.Drawing.Bitmap.</summary>
        public static global::System.Drawing.Bitmap Paste1 {
            get {
                object obj = ResourceManager.GetObject("Paste1", _resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>Look up a localized resource of type System.Drawing.Bitmap.</summary>
        public static global::System.Drawing.Bitmap Print {
            get {
                object obj = ResourceManager.GetObject("Print", _resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string PropertyFilterAll {
            get {
                return ResourceManager.GetString("PropertyFilterAll", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string PropertyFilterProprietary {
            get {
                return ResourceManager.GetString("PropertyFilterProprietary", _resourceCulture);
            }
        }
        
        /// <summary>Looks up a localized string.</summary>
        public static string PropertyFilterStandard {
            get {
                return ResourceManager.GetString("PropertyFilterStandard", _resourceCulture);
            }
        }
        
        /// <summary>Look up a localized resource of type System.Drawing.Bitmap.</summary>
        public static global::System.Drawing.Bitmap Refresh {
            get {
                object obj = ResourceManager.GetObject("Refresh", _resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>Look up a localized resource of type System.Drawing.Bitmap.</summary>
        public static global::System.Drawing.Bitmap Refresh_16 {
            get {
                object obj = ResourceManager.GetObject("Refresh_16", _resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>Look up a localized resource of type System.Drawing.Bitmap.</summary>
        public static global::System.Drawing.Bitmap Send2IO_16 {
            get {
                object obj = ResourceManager.GetObject("Send2IO_16", _resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>Look up a localized resource of type System.Drawing.Bitmap.</summary>
        public static global::System.Drawing.Bitmap Send2PDM_16 {
            get {
                object obj = ResourceManager.GetObject("Send2PDM_16", _resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>Look up a localized resource of type System.Drawing.Bitmap.</summary>
        public static global::System.Drawing.Bitmap Status_FltActive_16 {
            get {
                object obj = ResourceManager.GetObject("Status_FltActive_16", _resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>Look up a localized resource of type System.Drawing.Bitmap.</summary>
        public static global::System.Drawing.Bitmap Status_FltInactive_16 {
            get {
                object obj = ResourceManager.GetObject("Status_FltInactive_16", _resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>Look up a localized resource of type System.Drawing.Bitmap.</summary>
        public static global::System.Drawing.Bitmap Status_InAlActive_16 {
            get {
                object obj = ResourceManager.GetObject("Status_InAlActive_16", _resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>Look up a localized resource of type System.Drawing.Bitmap.</summary>
        public static global::System.Drawing.Bitmap Status_InAlInactive_16 {
            get {
                object obj = ResourceManager.GetObject("Status_InAlInactive_16", _resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>Look up a localized resource of type System.Drawing.Bitmap.</summary>
        public static global::System.Drawing.Bitmap Status_OffLInActive_16 {
            get {
                object obj = ResourceManager.GetObject("Status_OffLInActive_16", _resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>Look up a localized resource of type System.Drawing.Bitmap.</summary>
        public static global::System.Drawing.Bitmap Status_OoS_16 {
            get {
                object obj = ResourceManager.GetObject("Status_OoS_16", _resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>Look up a localized resource of type System.Drawing.Bitmap.</summary>
        public static global::System.Drawing.Bitmap Status_OoSInactive_16 {
            get {
                object obj = ResourceManager.GetObject("Status_OoSInactive_16", _resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>Look up a localized resource of type System.Drawing.Bitmap.</summary>
        public static global::System.Drawing.Bitmap Status_Ovr_16 {
            get {
                object obj = ResourceManager.GetObject("Status_Ovr_16", _resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>Look up a localized resource of type System.Drawing.Bitmap.</summary>
        public static global::System.Drawing.Bitmap Status_OvrInactive_16 {
            get {
                object obj = ResourceManager.GetObject("Status_OvrInactive_16", _resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>Look up a localized resource of type System.Drawing.Bitmap.</summary>
        public static global::System.Drawing.Bitmap Status_PrioSchedule_16 {
            get {
                object obj = ResourceManager.GetObject("Status_PrioSchedule_16", _resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>Look up a localized resource of type System.Drawing.Bitmap.</summary>
        public static global::System.Drawing.Bitmap Trend {
            get {
                object obj = ResourceManager.GetObject("Trend", _resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>Look up a localized resource of type System.Drawing.Bitmap.</summary>
        public static global::System.Drawing.Bitmap Trend_16 {
            get {
                object obj = ResourceManager.GetObject("Trend_16", _resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>Look up a localized resource of type System.Drawing.Bitmap.</summary>
        public static global::System.Drawing.Bitmap Trend_List {
            get {
                object obj = ResourceManager.GetObject("Trend_List", _resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>Looks up a localized string and formats it.</summary>
        public static string Error_LicProductVerFormat(object arg0, object arg1, object arg2, object arg3) {
            return string.Format(_resourceCulture, Error_LicProductVer, arg0, arg1, arg2, arg3);
        }
        
        /// <summary>Looks up a localized string and formats it.</summary>
        public static string Error_LicReadFormat(object arg0) {
            return string.Format(_resourceCulture, Error_LicRead, arg0);
        }
        
        /// <summary>Looks up a localized string and formats it.</summary>
        public static string Error_LicRead200Format(object arg0) {
            return string.Format(_resourceCulture, Error_LicRead200, arg0);
        }
        
        /// <summary>Looks up a localized string and formats it.</summary>
        public static string IDS_BACKUP_SUCCEEDEDFormat(object arg0, object arg1) {
            return string.Format(_resourceCulture, IDS_BACKUP_SUCCEEDED, arg0, arg1);
        }
        
        /// <summary>Looks up a localized string and formats it.</summary>
        public static string IDS_CSV_EXPORT_OKFormat(object arg0) {
            return string.Format(_resourceCulture, IDS_CSV_EXPORT_OK, arg0);
        }
        
        /// <summary>Looks up a localized string and formats it.</summary>
        public static string IDS_E_BACNETPORTFormat(object arg0, object arg1, object arg2) {
            return string.Format(_resourceCulture, IDS_E_BACNETPORT, arg0, arg1, arg2);
        }
        
        /// <summary>Looks up a localized string and formats it.</summary>
        public static string IDS_E_CLONESCHEDULEFormat(object arg0) {
            return string.Format(_resourceCulture, IDS_E_CLONESCHEDULE, arg0);
        }
        
        /// <summary>Looks up a localized string and formats it.</summary>
        public static string IDS_E_GROUP_MEMBER_NAMESFormat(object arg0, object arg1) {
            return string.Format(_resourceCulture, IDS_E_GROUP_MEMBER_NAMES, arg0, arg1);
        }
        
        /// <summary>Looks up a localized string and formats it.</summary>
        public static string IDS_E_LICADDRLIMITFormat(object arg0) {
            return string.Format(_resourceCulture, IDS_E_LICADDRLIMIT, arg0);
        }
        
        /// <summary>Looks up a localized string and formats it.</summary>
        public static string IDS_E_READ_UNKOWN_DEVICEFormat(object arg0) {
            return string.Format(_resourceCulture, IDS_E_READ_UNKOWN_DEVICE, arg0);
        }
        
        /// <summary>Looks up a localized string and formats it.</summary>
        public static string IDS_E_STARTPROCESSFormat(object arg0) {
            return string.Format(_resourceCulture, IDS_E_STARTPROCESS, arg0);
        }
        
        /// <summary>Looks up a localized string and formats it.</summary>
        public static string IDS_E_VALUE_RANGEFormat(object arg0, object arg1) {
            return string.Format(_resourceCulture, IDS_E_VALUE_RANGE, arg0, arg1);
        }
        
        /// <summary>Looks up a localized string and formats it.</summary>
        public static string IDS_EVENTVIEWER_EVENTCOUNTFormat(object arg0) {
            return string.Format(_resourceCulture, IDS_EVENTVIEWER_EVENTCOUNT, arg0);
        }
        
        /// <summary>Looks up a localized string and formats it.</summary>
        public static string IDS_OBJECTFormat(object arg0, object arg1) {
            return string.Format(_resourceCulture, IDS_OBJECT, arg0, arg1);
        }
        
        /// <summary>Looks up a localized string and formats it.</summary>
        public static string IDS_OBJECTSFormat(object arg0, object arg1) {
            return string.Format(_resourceCulture, IDS_OBJECTS, arg0, arg1);
        }
        
        /// <summary>Looks up a localized string and formats it.</summary>
        public static string IDS_PLAUSIBILITY_APDUFormat(object arg0) {
            return string.Format(_resourceCulture, IDS_PLAUSIBILITY_APDU, arg0);
        }
        
        /// <summary>Looks up a localized string and formats it.</summary>
        public static string IDS_PLAUSIBILITY_TEXTLENFormat(object arg0) {
            return string.Format(_resourceCulture, IDS_PLAUSIBILITY_TEXTLEN, arg0);
        }
        
        /// <summary>Looks up a localized string and formats it.</summary>
        public static string IDS_QUERY_BACKUP_OVERWRITEFormat(object arg0) {
            return string.Format(_resourceCulture, IDS_QUERY_BACKUP_OVERWRITE, arg0);
        }
        
        /// <summary>Looks up a localized string and formats it.</summary>
        public static string IDS_QUERY_DELETE_ACTIONFormat(object arg0) {
            return string.Format(_resourceCulture, IDS_QUERY_DELETE_ACTION, arg0);
        }
        
        /// <summary>Looks up a localized string and formats it.</summary>
        public static string IDS_QUERY_DELETE_OBJECTFormat(object arg0) {
            return string.Format(_resourceCulture, IDS_QUERY_DELETE_OBJECT, arg0);
        }
        
        /// <summary>Looks up a localized string and formats it.</summary>
        public static string IDS_QUERY_DELETE_WATCHLISTFormat(object arg0) {
            return string.Format(_resourceCulture, IDS_QUERY_DELETE_WATCHLIST, arg0);
        }
        
        /// <summary>Looks up a localized string and formats it.</summary>
        public static string IDS_QUERY_DELETEPROJECTFormat(object arg0) {
            return string.Format(_resourceCulture, IDS_QUERY_DELETEPROJECT, arg0);
        }
        
        /// <summary>Looks up a localized string and formats it.</summary>
        public static string IDS_QUERY_REPLACEFormat(object arg0, object arg1) {
            return string.Format(_resourceCulture, IDS_QUERY_REPLACE, arg0, arg1);
        }
        
        /// <summary>Looks up a localized string and formats it.</summary>
        public static string IDS_REPLACE_OKFormat(object arg0) {
            return string.Format(_resourceCulture, IDS_REPLACE_OK, arg0);
        }
        
        /// <summary>Looks up a localized string and formats it.</summary>
        public static string IDS_RESTORE_SUCCEEDEDFormat(object arg0, object arg1) {
            return string.Format(_resourceCulture, IDS_RESTORE_SUCCEEDED, arg0, arg1);
        }
        
        /// <summary>Looks up a localized string and formats it.</summary>
        public static string IDS_TABPAGE_NC_OBJECTSFormat(object arg0) {
            return string.Format(_resourceCulture, IDS_TABPAGE_NC_OBJECTS, arg0);
        }
        
        /// <summary>Looks up a localized string and formats it.</summary>
        public static string IDS_TRENDLOG_EXPORT_OKFormat(object arg0) {
            return string.Format(_resourceCulture, IDS_TRENDLOG_EXPORT_OK, arg0);
        }
        
        /// <summary>Looks up a localized string and formats it.</summary>
        public static string IDS_W_WATCHLIST_DUPLICATEFormat(object arg0) {
            return string.Format(_resourceCulture, IDS_W_WATCHLIST_DUPLICATE, arg0);
        }
        
        /// <summary>Looks up a localized string and formats it.</summary>
        public static string IDS_WATCHLISTFormat(object arg0) {
            return string.Format(_resourceCulture, IDS_WATCHLIST, arg0);
        }
        
        /// <summary>Looks up a localized string and formats it.</summary>
        public static string IDS_WATCHLIST_OBJECTCOUNTFormat(object arg0) {
            return string.Format(_resourceCulture, IDS_WATCHLIST_OBJECTCOUNT, arg0);
        }
    }
}
