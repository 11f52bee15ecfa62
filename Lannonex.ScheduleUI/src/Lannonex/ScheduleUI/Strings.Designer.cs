namespace Lannonex.ScheduleUI {
    using System;
    using System.ComponentModel;
    using System.Resources;
    using System.Globalization;
    using System.Reflection;
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.6.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Reflection.ObfuscationAttribute(Exclude=true, ApplyToMembers=true)]
    public class Strings {
        private static global::System.Resources.ResourceManager _resourceManager;
        private static object _internalSyncObject;
        private static global::System.Globalization.CultureInfo _resourceCulture;
        
        public Strings() {}

        public static object InternalSyncObject
        {
          get
          {
            if (_internalSyncObject == null)
            {
              object obj = new object();
              System.Threading.Interlocked.CompareExchange(ref _internalSyncObject, obj, null);
            }
            return _internalSyncObject;
          }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(_resourceManager, null)) {
                    System.Threading.Monitor.Enter(InternalSyncObject);
                    try
                    {
                      if (object.ReferenceEquals(_resourceManager, null))
                      {
                        global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Lannonex.ScheduleUI.Common_CA.Strings", typeof(Strings).Assembly);
                        System.Threading.Interlocked.Exchange(ref _resourceManager, temp);
                      }
                    }
                    finally { System.Threading.Monitor.Exit(InternalSyncObject); }
                }
                return _resourceManager;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get { return _resourceCulture; }
            set { _resourceCulture = value; }
        }
        
        public static string CalItemGridCols {
            get {
                return ResourceManager.GetString("CalItemGridCols", _resourceCulture);
            }
        }
        
        public static string ExScheduleGridCols {
            get {
                return ResourceManager.GetString("ExScheduleGridCols", _resourceCulture);
            }
        }
        
        public static string IDS_ACTIVE_PERIOD {
            get {
                return ResourceManager.GetString("IDS_ACTIVE_PERIOD", _resourceCulture);
            }
        }
        
        public static string IDS_CALENDAR {
            get {
                return ResourceManager.GetString("IDS_CALENDAR", _resourceCulture);
            }
        }
        
        public static string IDS_DATE {
            get {
                return ResourceManager.GetString("IDS_DATE", _resourceCulture);
            }
        }
        
        public static string IDS_DATERANGE {
            get {
                return ResourceManager.GetString("IDS_DATERANGE", _resourceCulture);
            }
        }
        
        public static string IDS_DAY {
            get {
                return ResourceManager.GetString("IDS_DAY", _resourceCulture);
            }
        }
        
        public static string IDS_E_DATE {
            get {
                return ResourceManager.GetString("IDS_E_DATE", _resourceCulture);
            }
        }
        
        public static string IDS_E_READ_CALENDAR_DATA {
            get {
                return ResourceManager.GetString("IDS_E_READ_CALENDAR_DATA", _resourceCulture);
            }
        }
        
        public static string IDS_E_VALUE_DOUBLE {
            get {
                return ResourceManager.GetString("IDS_E_VALUE_DOUBLE", _resourceCulture);
            }
        }
        
        public static string IDS_E_VALUE_RANGE {
            get {
                return ResourceManager.GetString("IDS_E_VALUE_RANGE", _resourceCulture);
            }
        }
        
        public static string IDS_FROM {
            get {
                return ResourceManager.GetString("IDS_FROM", _resourceCulture);
            }
        }
        
        public static string IDS_IGRID_COLS {
            get {
                return ResourceManager.GetString("IDS_IGRID_COLS", _resourceCulture);
            }
        }
        
        public static string IDS_IGRID_COLS_TV {
            get {
                return ResourceManager.GetString("IDS_IGRID_COLS_TV", _resourceCulture);
            }
        }
        
        public static string IDS_IGRIDCALENTRY_COLS {
            get {
                return ResourceManager.GetString("IDS_IGRIDCALENTRY_COLS", _resourceCulture);
            }
        }
        
        public static string IDS_MINUTES10 {
            get {
                return ResourceManager.GetString("IDS_MINUTES10", _resourceCulture);
            }
        }
        
        public static string IDS_MINUTES15 {
            get {
                return ResourceManager.GetString("IDS_MINUTES15", _resourceCulture);
            }
        }
        
        public static string IDS_MINUTES30 {
            get {
                return ResourceManager.GetString("IDS_MINUTES30", _resourceCulture);
            }
        }
        
        public static string IDS_MINUTES5 {
            get {
                return ResourceManager.GetString("IDS_MINUTES5", _resourceCulture);
            }
        }
        
        public static string IDS_MINUTES60 {
            get {
                return ResourceManager.GetString("IDS_MINUTES60", _resourceCulture);
            }
        }
        
        public static string IDS_NULL {
            get {
                return ResourceManager.GetString("IDS_NULL", _resourceCulture);
            }
        }
        
        public static string IDS_TO {
            get {
                return ResourceManager.GetString("IDS_TO", _resourceCulture);
            }
        }
        
        public static string IDS_VERIFY_REMOVE_ALL_TIMEVALUES {
            get {
                return ResourceManager.GetString("IDS_VERIFY_REMOVE_ALL_TIMEVALUES", _resourceCulture);
            }
        }
        
        public static string IDS_VERIFY_REMOVE_EXCEPTIONSCHEDULE {
            get {
                return ResourceManager.GetString("IDS_VERIFY_REMOVE_EXCEPTIONSCHEDULE", _resourceCulture);
            }
        }
        
        public static string IDS_VERIFY_REMOVE_TIMEVALUE {
            get {
                return ResourceManager.GetString("IDS_VERIFY_REMOVE_TIMEVALUE", _resourceCulture);
            }
        }
        
        public static string IDS_WEEK {
            get {
                return ResourceManager.GetString("IDS_WEEK", _resourceCulture);
            }
        }
        
        public static string IDS_WEEKNDAY {
            get {
                return ResourceManager.GetString("IDS_WEEKNDAY", _resourceCulture);
            }
        }
        
        public static string Info_EditModeDisabled {
            get {
                return ResourceManager.GetString("Info_EditModeDisabled", _resourceCulture);
            }
        }
        
        public static string Info_SelectSchedule {
            get {
                return ResourceManager.GetString("Info_SelectSchedule", _resourceCulture);
            }
        }
        
        public static string Label_Add {
            get {
                return ResourceManager.GetString("Label_Add", _resourceCulture);
            }
        }
        
        public static string Label_Copy {
            get {
                return ResourceManager.GetString("Label_Copy", _resourceCulture);
            }
        }
        
        public static string Label_Month {
            get {
                return ResourceManager.GetString("Label_Month", _resourceCulture);
            }
        }
        
        public static string Label_Paste {
            get {
                return ResourceManager.GetString("Label_Paste", _resourceCulture);
            }
        }
        
        public static string Label_Remove {
            get {
                return ResourceManager.GetString("Label_Remove", _resourceCulture);
            }
        }
        
        public static string Label_SchExceptionDay {
            get {
                return ResourceManager.GetString("Label_SchExceptionDay", _resourceCulture);
            }
        }
        
        public static string Label_SchExSchedule {
            get {
                return ResourceManager.GetString("Label_SchExSchedule", _resourceCulture);
            }
        }
        
        public static string Label_SchSchedule {
            get {
                return ResourceManager.GetString("Label_SchSchedule", _resourceCulture);
            }
        }
        
        public static string Label_SchWeekDay {
            get {
                return ResourceManager.GetString("Label_SchWeekDay", _resourceCulture);
            }
        }

        public static string IDS_E_READ_CALENDAR_DATAFormat(object arg0)
        {
          return string.Format((IFormatProvider) _resourceCulture, IDS_E_READ_CALENDAR_DATA, arg0);
        }

        public static string IDS_E_VALUE_RANGEFormat(object arg0, object arg1)
        {
          return string.Format((IFormatProvider) _resourceCulture, IDS_E_VALUE_RANGE, arg0, arg1);
        }

        public class ResourceNames
        {
            public const string CalItemGridCols = "CalItemGridCols";
            public const string ExScheduleGridCols = "ExScheduleGridCols";
            public const string IDS_ACTIVE_PERIOD = "IDS_ACTIVE_PERIOD";
            public const string IDS_CALENDAR = "IDS_CALENDAR";
            public const string IDS_DATE = "IDS_DATE";
            public const string IDS_DATERANGE = "IDS_DATERANGE";
            public const string IDS_DAY = "IDS_DAY";
            public const string IDS_E_DATE = "IDS_E_DATE";
            public const string IDS_E_READ_CALENDAR_DATA = "IDS_E_READ_CALENDAR_DATA";
            public const string IDS_E_VALUE_DOUBLE = "IDS_E_VALUE_DOUBLE";
            public const string IDS_E_VALUE_RANGE = "IDS_E_VALUE_RANGE";
            public const string IDS_FROM = "IDS_FROM";
            public const string IDS_IGRID_COLS = "IDS_IGRID_COLS";
            public const string IDS_IGRID_COLS_TV = "IDS_IGRID_COLS_TV";
            public const string IDS_IGRIDCALENTRY_COLS = "IDS_IGRIDCALENTRY_COLS";
            public const string IDS_MINUTES10 = "IDS_MINUTES10";
            public const string IDS_MINUTES15 = "IDS_MINUTES15";
            public const string IDS_MINUTES30 = "IDS_MINUTES30";
            public const string IDS_MINUTES5 = "IDS_MINUTES5";
            public const string IDS_MINUTES60 = "IDS_MINUTES60";
            public const string IDS_NULL = "IDS_NULL";
            public const string IDS_TO = "IDS_TO";
            public const string IDS_VERIFY_REMOVE_ALL_TIMEVALUES = "IDS_VERIFY_REMOVE_ALL_TIMEVALUES";
            public const string IDS_VERIFY_REMOVE_EXCEPTIONSCHEDULE = "IDS_VERIFY_REMOVE_EXCEPTIONSCHEDULE";
            public const string IDS_VERIFY_REMOVE_TIMEVALUE = "IDS_VERIFY_REMOVE_TIMEVALUE";
            public const string IDS_WEEK = "IDS_WEEK";
            public const string IDS_WEEKNDAY = "IDS_WEEKNDAY";
            public const string Info_EditModeDisabled = "Info_EditModeDisabled";
            public const string Info_SelectSchedule = "Info_SelectSchedule";
            public const string Label_Add = "Label_Add";
            public const string Label_Copy = "Label_Copy";
            public const string Label_Month = "Label_Month";
            public const string Label_Paste = "Label_Paste";
            public const string Label_Remove = "Label_Remove";
            public const string Label_SchExceptionDay = "Label_SchExceptionDay";
            public const string Label_SchExSchedule = "Label_SchExSchedule";
            public const string Label_SchSchedule = "Label_SchSchedule";
            public const string Label_SchWeekDay = "Label_SchWeekDay";
        }
    }
}
