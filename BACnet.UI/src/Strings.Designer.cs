namespace BACnet.UI {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.6.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Reflection.Obfuscation(Exclude=true, ApplyToMembers=true)]
    public class Strings {
        
        private static global::System.Resources.ResourceManager _resourceManager;
        
        private static object _internalSyncObject;
        
        private static global::System.Globalization.CultureInfo _resourceCulture;
        
        public Strings() {
        }
        
        public static object InternalSyncObject {
            get {
                if ((_internalSyncObject == null)) {
                    System.Threading.Interlocked.CompareExchange(ref _internalSyncObject, new object(), null);
                }
                return _internalSyncObject;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(_resourceManager, null)) {
                    System.Threading.Monitor.Enter(InternalSyncObject);
                    try {
                        if (object.ReferenceEquals(_resourceManager, null)) {
                            System.Threading.Interlocked.Exchange(ref _resourceManager, new global::System.Resources.ResourceManager("BACnet.UI.Strings", typeof(Strings).Assembly));
                        }
                    }
                    finally {
                        System.Threading.Monitor.Exit(InternalSyncObject);
                    }
                }
                return _resourceManager;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return _resourceCulture;
            }
            set {
                _resourceCulture = value;
            }
        }
        
        public static string IDS_DEVICERANGEVENDOR_COLS {
            get {
                return ResourceManager.GetString("IDS_DEVICERANGEVENDOR_COLS", _resourceCulture);
            }
        }
        
        public static string IDS_DEVICES_COLS {
            get {
                return ResourceManager.GetString("IDS_DEVICES_COLS", _resourceCulture);
            }
        }
        
        public static string IDS_E_DEVICE_FIND {
            get {
                return ResourceManager.GetString("IDS_E_DEVICE_FIND", _resourceCulture);
            }
        }
        
        public static string IDS_E_DEVICEINSTANCE_RANGE {
            get {
                return ResourceManager.GetString("IDS_E_DEVICEINSTANCE_RANGE", _resourceCulture);
            }
        }
        
        public static string IDS_E_DEVICES {
            get {
                return ResourceManager.GetString("IDS_E_DEVICES", _resourceCulture);
            }
        }
        
        public static string IDS_E_READ_FILTER {
            get {
                return ResourceManager.GetString("IDS_E_READ_FILTER", _resourceCulture);
            }
        }
        
        public static string IDS_E_READ_KNOWN_DEVICE {
            get {
                return ResourceManager.GetString("IDS_E_READ_KNOWN_DEVICE", _resourceCulture);
            }
        }
        
        public static string IDS_E_TIMEOUT {
            get {
                return ResourceManager.GetString("IDS_E_TIMEOUT", _resourceCulture);
            }
        }
        
        public static string IDS_E_UNEXPECTED_DATATYPE {
            get {
                return ResourceManager.GetString("IDS_E_UNEXPECTED_DATATYPE", _resourceCulture);
            }
        }
        
        public static string IDS_E_VENDOR {
            get {
                return ResourceManager.GetString("IDS_E_VENDOR", _resourceCulture);
            }
        }
        
        public static string IDS_E_WRITE_FILTER {
            get {
                return ResourceManager.GetString("IDS_E_WRITE_FILTER", _resourceCulture);
            }
        }
        
        public static string IDS_E_WRITE_KNOWN_DEVICE {
            get {
                return ResourceManager.GetString("IDS_E_WRITE_KNOWN_DEVICE", _resourceCulture);
            }
        }
        
        public static string IDS_EDECREATED {
            get {
                return ResourceManager.GetString("IDS_EDECREATED", _resourceCulture);
            }
        }
        
        public static string IDS_EDEFILE_ALREADY_EXISTS {
            get {
                return ResourceManager.GetString("IDS_EDEFILE_ALREADY_EXISTS", _resourceCulture);
            }
        }
        
        public static string IDS_ERROR_COLS {
            get {
                return ResourceManager.GetString("IDS_ERROR_COLS", _resourceCulture);
            }
        }
        
        public static string IDS_FILTEREDIT_COLS {
            get {
                return ResourceManager.GetString("IDS_FILTEREDIT_COLS", _resourceCulture);
            }
        }
        
        public static string IDS_FILTERNAME_ALREADY_EXISTS {
            get {
                return ResourceManager.GetString("IDS_FILTERNAME_ALREADY_EXISTS", _resourceCulture);
            }
        }
        
        public static string IDS_FILTERNAME_INVALID {
            get {
                return ResourceManager.GetString("IDS_FILTERNAME_INVALID", _resourceCulture);
            }
        }
        
        public static string IDS_FINISH {
            get {
                return ResourceManager.GetString("IDS_FINISH", _resourceCulture);
            }
        }
        
        public static string IDS_FOLDERDIALOG_DESCRIPTION {
            get {
                return ResourceManager.GetString("IDS_FOLDERDIALOG_DESCRIPTION", _resourceCulture);
            }
        }
        
        public static string IDS_HEADER1_DEVICE_RANGE {
            get {
                return ResourceManager.GetString("IDS_HEADER1_DEVICE_RANGE", _resourceCulture);
            }
        }
        
        public static string IDS_HEADER1_DEVICES {
            get {
                return ResourceManager.GetString("IDS_HEADER1_DEVICES", _resourceCulture);
            }
        }
        
        public static string IDS_HEADER1_EXECUTION {
            get {
                return ResourceManager.GetString("IDS_HEADER1_EXECUTION", _resourceCulture);
            }
        }
        
        public static string IDS_HEADER2_DEVICE_RANGE {
            get {
                return ResourceManager.GetString("IDS_HEADER2_DEVICE_RANGE", _resourceCulture);
            }
        }
        
        public static string IDS_HEADER2_DEVICES {
            get {
                return ResourceManager.GetString("IDS_HEADER2_DEVICES", _resourceCulture);
            }
        }
        
        public static string IDS_HEADER2_EXECUTION {
            get {
                return ResourceManager.GetString("IDS_HEADER2_EXECUTION", _resourceCulture);
            }
        }
        
        public static string IDS_KNOWNDEVICES_COLS {
            get {
                return ResourceManager.GetString("IDS_KNOWNDEVICES_COLS", _resourceCulture);
            }
        }
        
        public static string IDS_MACADDRES_INVALID {
            get {
                return ResourceManager.GetString("IDS_MACADDRES_INVALID", _resourceCulture);
            }
        }
        
        public static string IDS_NO_DEVICES {
            get {
                return ResourceManager.GetString("IDS_NO_DEVICES", _resourceCulture);
            }
        }
        
        public static string IDS_NO_DEVICES_SC {
            get {
                return ResourceManager.GetString("IDS_NO_DEVICES_SC", _resourceCulture);
            }
        }
        
        public static string IDS_QUERY_DELETE_FILTER {
            get {
                return ResourceManager.GetString("IDS_QUERY_DELETE_FILTER", _resourceCulture);
            }
        }
        
        public static string IDS_QUERY_DELETE_KNOWNDEVICES {
            get {
                return ResourceManager.GetString("IDS_QUERY_DELETE_KNOWNDEVICES", _resourceCulture);
            }
        }
        
        public static string IDS_REFRESH {
            get {
                return ResourceManager.GetString("IDS_REFRESH", _resourceCulture);
            }
        }
        
        public static string IDS_SAVE_CSV {
            get {
                return ResourceManager.GetString("IDS_SAVE_CSV", _resourceCulture);
            }
        }
        
        public static string IDS_SCAN_CSV_FILENAME {
            get {
                return ResourceManager.GetString("IDS_SCAN_CSV_FILENAME", _resourceCulture);
            }
        }
        
        public static string IDS_SCAN_CSV_FILTER {
            get {
                return ResourceManager.GetString("IDS_SCAN_CSV_FILTER", _resourceCulture);
            }
        }
        
        public static string IDS_SCAN_EXPORT_OK {
            get {
                return ResourceManager.GetString("IDS_SCAN_EXPORT_OK", _resourceCulture);
            }
        }
        
        public static string IDS_STOP {
            get {
                return ResourceManager.GetString("IDS_STOP", _resourceCulture);
            }
        }
        
        public static string IDS_TEXT_EDE {
            get {
                return ResourceManager.GetString("IDS_TEXT_EDE", _resourceCulture);
            }
        }
        
        public static string IDS_TEXT_IMPORT {
            get {
                return ResourceManager.GetString("IDS_TEXT_IMPORT", _resourceCulture);
            }
        }
        
        public static string IDS_TIMEOUT {
            get {
                return ResourceManager.GetString("IDS_TIMEOUT", _resourceCulture);
            }
        }
        
        public static string IDS_E_READ_FILTERFormat(object arg0) {
            return string.Format(_resourceCulture, IDS_E_READ_FILTER, arg0);
        }
        
        public static string IDS_E_READ_KNOWN_DEVICEFormat(object arg0) {
            return string.Format(_resourceCulture, IDS_E_READ_KNOWN_DEVICE, arg0);
        }
        
        public static string IDS_E_WRITE_FILTERFormat(object arg0) {
            return string.Format(_resourceCulture, IDS_E_WRITE_FILTER, arg0);
        }
        
        public static string IDS_E_WRITE_KNOWN_DEVICEFormat(object arg0) {
            return string.Format(_resourceCulture, IDS_E_WRITE_KNOWN_DEVICE, arg0);
        }
        
        public static string IDS_EDECREATEDFormat(object arg0) {
            return string.Format(_resourceCulture, IDS_EDECREATED, arg0);
        }
        
        public static string IDS_EDEFILE_ALREADY_EXISTSFormat(object arg0) {
            return string.Format(_resourceCulture, IDS_EDEFILE_ALREADY_EXISTS, arg0);
        }
        
        public static string IDS_FILTERNAME_ALREADY_EXISTSFormat(object arg0) {
            return string.Format(_resourceCulture, IDS_FILTERNAME_ALREADY_EXISTS, arg0);
        }
        
        public static string IDS_NO_DEVICESFormat(object arg0, object arg1) {
            return string.Format(_resourceCulture, IDS_NO_DEVICES, arg0, arg1);
        }
        
        public static string IDS_SCAN_EXPORT_OKFormat(object arg0) {
            return string.Format(_resourceCulture, IDS_SCAN_EXPORT_OK, arg0);
        }
        
        public class ResourceNames {
            
            public const string IDS_DEVICERANGEVENDOR_COLS = "IDS_DEVICERANGEVENDOR_COLS";
            
            public const string IDS_DEVICES_COLS = "IDS_DEVICES_COLS";
            
            public const string IDS_E_DEVICE_FIND = "IDS_E_DEVICE_FIND";
            
            public const string IDS_E_DEVICEINSTANCE_RANGE = "IDS_E_DEVICEINSTANCE_RANGE";
            
            public const string IDS_E_DEVICES = "IDS_E_DEVICES";
            
            public const string IDS_E_READ_FILTER = "IDS_E_READ_FILTER";
            
            public const string IDS_E_READ_KNOWN_DEVICE = "IDS_E_READ_KNOWN_DEVICE";
            
            public const string IDS_E_TIMEOUT = "IDS_E_TIMEOUT";
            
            public const string IDS_E_UNEXPECTED_DATATYPE = "IDS_E_UNEXPECTED_DATATYPE";
            
            public const string IDS_E_VENDOR = "IDS_E_VENDOR";
            
            public const string IDS_E_WRITE_FILTER = "IDS_E_WRITE_FILTER";
            
            public const string IDS_E_WRITE_KNOWN_DEVICE = "IDS_E_WRITE_KNOWN_DEVICE";
            
            public const string IDS_EDECREATED = "IDS_EDECREATED";
            
            public const string IDS_EDEFILE_ALREADY_EXISTS = "IDS_EDEFILE_ALREADY_EXISTS";
            
            public const string IDS_ERROR_COLS = "IDS_ERROR_COLS";
            
            public const string IDS_FILTEREDIT_COLS = "IDS_FILTEREDIT_COLS";
            
            public const string IDS_FILTERNAME_ALREADY_EXISTS = "IDS_FILTERNAME_ALREADY_EXISTS";
            
            public const string IDS_FILTERNAME_INVALID = "IDS_FILTERNAME_INVALID";
            
            public const string IDS_FINISH = "IDS_FINISH";
            
            public const string IDS_FOLDERDIALOG_DESCRIPTION = "IDS_FOLDERDIALOG_DESCRIPTION";
            
            public const string IDS_HEADER1_DEVICE_RANGE = "IDS_HEADER1_DEVICE_RANGE";
            
            public const string IDS_HEADER1_DEVICES = "IDS_HEADER1_DEVICES";
            
            public const string IDS_HEADER1_EXECUTION = "IDS_HEADER1_EXECUTION";
            
            public const string IDS_HEADER2_DEVICE_RANGE = "IDS_HEADER2_DEVICE_RANGE";
            
            public const string IDS_HEADER2_DEVICES = "IDS_HEADER2_DEVICES";
            
            public const string IDS_HEADER2_EXECUTION = "IDS_HEADER2_EXECUTION";
            
            public const string IDS_KNOWNDEVICES_COLS = "IDS_KNOWNDEVICES_COLS";
            
            public const string IDS_MACADDRES_INVALID = "IDS_MACADDRES_INVALID";
            
            public const string IDS_NO_DEVICES = "IDS_NO_DEVICES";
            
            public const string IDS_NO_DEVICES_SC = "IDS_NO_DEVICES_SC";
            
            public const string IDS_QUERY_DELETE_FILTER = "IDS_QUERY_DELETE_FILTER";
            
            public const string IDS_QUERY_DELETE_KNOWNDEVICES = "IDS_QUERY_DELETE_KNOWNDEVICES";
            
            public const string IDS_REFRESH = "IDS_REFRESH";
            
            public const string IDS_SAVE_CSV = "IDS_SAVE_CSV";
            
            public const string IDS_SCAN_CSV_FILENAME = "IDS_SCAN_CSV_FILENAME";
            
            public const string IDS_SCAN_CSV_FILTER = "IDS_SCAN_CSV_FILTER";
            
            public const string IDS_SCAN_EXPORT_OK = "IDS_SCAN_EXPORT_OK";
            
            public const string IDS_STOP = "IDS_STOP";
            
            public const string IDS_TEXT_EDE = "IDS_TEXT_EDE";
            
            public const string IDS_TEXT_IMPORT = "IDS_TEXT_IMPORT";
            
            public const string IDS_TIMEOUT = "IDS_TIMEOUT";
            
            public ResourceNames() {
            }
        }
    }
}
