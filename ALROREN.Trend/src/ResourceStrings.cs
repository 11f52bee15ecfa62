namespace ALROREN.Trend {
  [System.CodeDom.Compiler.GeneratedCode("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.6.0.0")]
  [System.Diagnostics.DebuggerNonUserCode]
  [System.Reflection.Obfuscation(Exclude=true, ApplyToMembers=true)]
  public class ResourceStrings {
    private static System.Resources.ResourceManager _resourceManager;
    private static object _internalSyncObject;
    private static System.Globalization.CultureInfo _resourceCulture;
    public ResourceStrings() {
    }
    public static object InternalSyncObject {
      get {
        if ((_internalSyncObject == null)) {
          System.Threading.Interlocked.CompareExchange(ref _internalSyncObject, new object(), null);
        }
        return _internalSyncObject;
      }
    }
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public static global::System.Resources.ResourceManager ResourceManager {
      get {
        if ((_resourceManager == null)) {
          System.Threading.Monitor.Enter(InternalSyncObject);
          try {
            if ((_resourceManager == null)) {
              System.Threading.Interlocked.Exchange(ref _resourceManager, new System.Resources.ResourceManager("ALROREN.Trend.ResourceStrings", typeof(ResourceStrings).Assembly));
            }
          } finally {
            System.Threading.Monitor.Exit(InternalSyncObject);
          }
        }
        return _resourceManager;
      }
    }
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public static global::System.Globalization.CultureInfo Culture {
      get {
        return _resourceCulture;
      }
      set {
        _resourceCulture = value;
      }
    }
    public static global::System.Drawing.Bitmap ArrowLeft {
      get {
        object obj = ResourceManager.GetObject("ArrowLeft", _resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    public static global::System.Drawing.Bitmap ArrowRight {
      get {
        object obj = ResourceManager.GetObject("ArrowRight", _resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    public static string ID_SAVE_HEAD_DESCRIPTION {
      get {
        return ResourceManager.GetString("ID_SAVE_HEAD_DESCRIPTION", _resourceCulture);
      }
    }
    public static string ID_SAVE_HEAD_GENERATEDATE {
      get {
        return ResourceManager.GetString("ID_SAVE_HEAD_GENERATEDATE", _resourceCulture);
      }
    }
    public static string ID_SAVE_HEAD_GRAPHIC {
      get {
        return ResourceManager.GetString("ID_SAVE_HEAD_GRAPHIC", _resourceCulture);
      }
    }
    public static string ID_SAVE_HEAD_PROJECT {
      get {
        return ResourceManager.GetString("ID_SAVE_HEAD_PROJECT", _resourceCulture);
      }
    }
    public static string ID_SAVE_HEAD_USER {
      get {
        return ResourceManager.GetString("ID_SAVE_HEAD_USER", _resourceCulture);
      }
    }
    public static string ID_SAVEHEAD_OBJNAME {
      get {
        return ResourceManager.GetString("ID_SAVEHEAD_OBJNAME", _resourceCulture);
      }
    }
    public static string ID_TRACK_HEADER_COLOR {
      get {
        return ResourceManager.GetString("ID_TRACK_HEADER_COLOR", _resourceCulture);
      }
    }
    public static string ID_TRACK_HEADER_DESCRIPTION {
      get {
        return ResourceManager.GetString("ID_TRACK_HEADER_DESCRIPTION", _resourceCulture);
      }
    }
    public static string ID_TRACK_HEADER_DIMENSION {
      get {
        return ResourceManager.GetString("ID_TRACK_HEADER_DIMENSION", _resourceCulture);
      }
    }
    public static string ID_TRACK_HEADER_FORMCAPTION {
      get {
        return ResourceManager.GetString("ID_TRACK_HEADER_FORMCAPTION", _resourceCulture);
      }
    }
    public static string ID_TRACK_HEADER_TIME {
      get {
        return ResourceManager.GetString("ID_TRACK_HEADER_TIME", _resourceCulture);
      }
    }
    public static string ID_TRACK_HEADER_USERADRESS {
      get {
        return ResourceManager.GetString("ID_TRACK_HEADER_USERADRESS", _resourceCulture);
      }
    }
    public static string ID_TRACK_HEADER_VALUE {
      get {
        return ResourceManager.GetString("ID_TRACK_HEADER_VALUE", _resourceCulture);
      }
    }
    public static string ID_WSERROR {
      get {
        return ResourceManager.GetString("ID_WSERROR", _resourceCulture);
      }
    }
    public static string IDS_APP_TITLE {
      get {
        return ResourceManager.GetString("IDS_APP_TITLE", _resourceCulture);
      }
    }
    public static string IDS_AUTO {
      get {
        return ResourceManager.GetString("IDS_AUTO", _resourceCulture);
      }
    }
    public static string IDS_COLHEAD_CURVEENABLE {
      get {
        return ResourceManager.GetString("IDS_COLHEAD_CURVEENABLE", _resourceCulture);
      }
    }
    public static string IDS_CORERES_ERR_EXCEPTION {
      get {
        return ResourceManager.GetString("IDS_CORERES_ERR_EXCEPTION", _resourceCulture);
      }
    }
    public static string IDS_CORERES_ERR_EXTERNAL {
      get {
        return ResourceManager.GetString("IDS_CORERES_ERR_EXTERNAL", _resourceCulture);
      }
    }
    public static string IDS_CORERES_ERR_WARNING {
      get {
        return ResourceManager.GetString("IDS_CORERES_ERR_WARNING", _resourceCulture);
      }
    }
    public static string IDS_CSVCOLHEADERS_LONG {
      get {
        return ResourceManager.GetString("IDS_CSVCOLHEADERS_LONG", _resourceCulture);
      }
    }
    public static string IDS_CSVCOLHEADERS_SHORT {
      get {
        return ResourceManager.GetString("IDS_CSVCOLHEADERS_SHORT", _resourceCulture);
      }
    }
    public static string IDS_DAY {
      get {
        return ResourceManager.GetString("IDS_DAY", _resourceCulture);
      }
    }
    public static string IDS_DESCRIPTION {
      get {
        return ResourceManager.GetString("IDS_DESCRIPTION", _resourceCulture);
      }
    }
    public static string IDS_DISPLAY_CURVESTATES {
      get {
        return ResourceManager.GetString("IDS_DISPLAY_CURVESTATES", _resourceCulture);
      }
    }
    public static string IDS_ERR_GETGRAPHDEF {
      get {
        return ResourceManager.GetString("IDS_ERR_GETGRAPHDEF", _resourceCulture);
      }
    }
    public static string IDS_ERR_INKON_ANALOG {
      get {
        return ResourceManager.GetString("IDS_ERR_INKON_ANALOG", _resourceCulture);
      }
    }
    public static string IDS_ERR_INKON_BINARY {
      get {
        return ResourceManager.GetString("IDS_ERR_INKON_BINARY", _resourceCulture);
      }
    }
    public static string IDS_ERR_NOCURVE {
      get {
        return ResourceManager.GetString("IDS_ERR_NOCURVE", _resourceCulture);
      }
    }
    public static string IDS_ERR_NOTEXT {
      get {
        return ResourceManager.GetString("IDS_ERR_NOTEXT", _resourceCulture);
      }
    }
    public static string IDS_ERR_SAVE_TREND {
      get {
        return ResourceManager.GetString("IDS_ERR_SAVE_TREND", _resourceCulture);
      }
    }
    public static string IDS_ERR_TIMESPAN {
      get {
        return ResourceManager.GetString("IDS_ERR_TIMESPAN", _resourceCulture);
      }
    }
    public static string IDS_ERR_TRENDNOTFOUND {
      get {
        return ResourceManager.GetString("IDS_ERR_TRENDNOTFOUND", _resourceCulture);
      }
    }
    public static string IDS_ERR_UNKNOWN_TRENDID {
      get {
        return ResourceManager.GetString("IDS_ERR_UNKNOWN_TRENDID", _resourceCulture);
      }
    }
    public static string IDS_ERROR_DISCONNECT {
      get {
        return ResourceManager.GetString("IDS_ERROR_DISCONNECT", _resourceCulture);
      }
    }
    public static string IDS_ERROR_EMPTYFILENAME {
      get {
        return ResourceManager.GetString("IDS_ERROR_EMPTYFILENAME", _resourceCulture);
      }
    }
    public static string IDS_ERROR_INPUT_MINMAX {
      get {
        return ResourceManager.GetString("IDS_ERROR_INPUT_MINMAX", _resourceCulture);
      }
    }
    public static string IDS_ERROR_INPUTPARAMS {
      get {
        return ResourceManager.GetString("IDS_ERROR_INPUTPARAMS", _resourceCulture);
      }
    }
    public static string IDS_ERROR_OBJECT {
      get {
        return ResourceManager.GetString("IDS_ERROR_OBJECT", _resourceCulture);
      }
    }
    public static string IDS_ERROR_READ_GLOBALSETTINGS {
      get {
        return ResourceManager.GetString("IDS_ERROR_READ_GLOBALSETTINGS", _resourceCulture);
      }
    }
    public static string IDS_ERROR_READHDBDEFPROP {
      get {
        return ResourceManager.GetString("IDS_ERROR_READHDBDEFPROP", _resourceCulture);
      }
    }
    public static string IDS_ERROR_SETHDBDEF {
      get {
        return ResourceManager.GetString("IDS_ERROR_SETHDBDEF", _resourceCulture);
      }
    }
    public static string IDS_FROMTO {
      get {
        return ResourceManager.GetString("IDS_FROMTO", _resourceCulture);
      }
    }
    public static string IDS_GENERATED {
      get {
        return ResourceManager.GetString("IDS_GENERATED", _resourceCulture);
      }
    }
    public static string IDS_GENERATIONDATE {
      get {
        return ResourceManager.GetString("IDS_GENERATIONDATE", _resourceCulture);
      }
    }
    public static string IDS_GRADIENT {
      get {
        return ResourceManager.GetString("IDS_GRADIENT", _resourceCulture);
      }
    }
    public static string IDS_GRAPHIC {
      get {
        return ResourceManager.GetString("IDS_GRAPHIC", _resourceCulture);
      }
    }
    public static string IDS_LOGGING_EVENT {
      get {
        return ResourceManager.GetString("IDS_LOGGING_EVENT", _resourceCulture);
      }
    }
    public static string IDS_LOGGING_TRIGGER {
      get {
        return ResourceManager.GetString("IDS_LOGGING_TRIGGER", _resourceCulture);
      }
    }
    public static string IDS_LOGGING_UPLOAD {
      get {
        return ResourceManager.GetString("IDS_LOGGING_UPLOAD", _resourceCulture);
      }
    }
    public static string IDS_MANUEL {
      get {
        return ResourceManager.GetString("IDS_MANUEL", _resourceCulture);
      }
    }
    public static string IDS_MIN_ENABLED_CURVES {
      get {
        return ResourceManager.GetString("IDS_MIN_ENABLED_CURVES", _resourceCulture);
      }
    }
    public static string IDS_MONTH {
      get {
        return ResourceManager.GetString("IDS_MONTH", _resourceCulture);
      }
    }
    public static string IDS_NO_TIMEEXTREMA {
      get {
        return ResourceManager.GetString("IDS_NO_TIMEEXTREMA", _resourceCulture);
      }
    }
    public static string IDS_NODATA {
      get {
        return ResourceManager.GetString("IDS_NODATA", _resourceCulture);
      }
    }
    public static string IDS_OBJECT_ALREADYEXISTS {
      get {
        return ResourceManager.GetString("IDS_OBJECT_ALREADYEXISTS", _resourceCulture);
      }
    }
    public static string IDS_OBJINFO {
      get {
        return ResourceManager.GetString("IDS_OBJINFO", _resourceCulture);
      }
    }
    public static string IDS_OBJMINMAX {
      get {
        return ResourceManager.GetString("IDS_OBJMINMAX", _resourceCulture);
      }
    }
    public static string IDS_OBJNAME {
      get {
        return ResourceManager.GetString("IDS_OBJNAME", _resourceCulture);
      }
    }
    public static string IDS_PAGEOFPAGES {
      get {
        return ResourceManager.GetString("IDS_PAGEOFPAGES", _resourceCulture);
      }
    }
    public static string IDS_PATTERN {
      get {
        return ResourceManager.GetString("IDS_PATTERN", _resourceCulture);
      }
    }
    public static string IDS_PRINTTYPE_MANUALLY {
      get {
        return ResourceManager.GetString("IDS_PRINTTYPE_MANUALLY", _resourceCulture);
      }
    }
    public static string IDS_PROJECT {
      get {
        return ResourceManager.GetString("IDS_PROJECT", _resourceCulture);
      }
    }
    public static string IDS_PROJECT_UNREADABLE {
      get {
        return ResourceManager.GetString("IDS_PROJECT_UNREADABLE", _resourceCulture);
      }
    }
    public static string IDS_SAVE_CSV {
      get {
        return ResourceManager.GetString("IDS_SAVE_CSV", _resourceCulture);
      }
    }
    public static string IDS_SAVE_NEWTREND {
      get {
        return ResourceManager.GetString("IDS_SAVE_NEWTREND", _resourceCulture);
      }
    }
    public static string IDS_SAVE_TREND {
      get {
        return ResourceManager.GetString("IDS_SAVE_TREND", _resourceCulture);
      }
    }
    public static string IDS_SERVICEVER_UNREADABLE {
      get {
        return ResourceManager.GetString("IDS_SERVICEVER_UNREADABLE", _resourceCulture);
      }
    }
    public static string IDS_SIMPLE {
      get {
        return ResourceManager.GetString("IDS_SIMPLE", _resourceCulture);
      }
    }
    public static string IDS_TEMPLATE_NOT_FOUND {
      get {
        return ResourceManager.GetString("IDS_TEMPLATE_NOT_FOUND", _resourceCulture);
      }
    }
    public static string IDS_TIMERANGE {
      get {
        return ResourceManager.GetString("IDS_TIMERANGE", _resourceCulture);
      }
    }
    public static string IDS_TIMERANGE_SHORT {
      get {
        return ResourceManager.GetString("IDS_TIMERANGE_SHORT", _resourceCulture);
      }
    }
    public static string IDS_TIMESPAN_EXCEEDED {
      get {
        return ResourceManager.GetString("IDS_TIMESPAN_EXCEEDED", _resourceCulture);
      }
    }
    public static string IDS_TIMESTAMP {
      get {
        return ResourceManager.GetString("IDS_TIMESTAMP", _resourceCulture);
      }
    }
    public static string IDS_TREND {
      get {
        return ResourceManager.GetString("IDS_TREND", _resourceCulture);
      }
    }
    public static string IDS_TRENDTEXT {
      get {
        return ResourceManager.GetString("IDS_TRENDTEXT", _resourceCulture);
      }
    }
    public static string IDS_TYPEOFFILE {
      get {
        return ResourceManager.GetString("IDS_TYPEOFFILE", _resourceCulture);
      }
    }
    public static string IDS_UNIT {
      get {
        return ResourceManager.GetString("IDS_UNIT", _resourceCulture);
      }
    }
    public static string IDS_UNKNOWN_MULTISTATE {
      get {
        return ResourceManager.GetString("IDS_UNKNOWN_MULTISTATE", _resourceCulture);
      }
    }
    public static string IDS_USER {
      get {
        return ResourceManager.GetString("IDS_USER", _resourceCulture);
      }
    }
    public static string IDS_VALUE {
      get {
        return ResourceManager.GetString("IDS_VALUE", _resourceCulture);
      }
    }
    public static string IDS_WEEK {
      get {
        return ResourceManager.GetString("IDS_WEEK", _resourceCulture);
      }
    }
    public static string IDS_WIDGET {
      get {
        return ResourceManager.GetString("IDS_WIDGET", _resourceCulture);
      }
    }
    public static string IDS_YEAR {
      get {
        return ResourceManager.GetString("IDS_YEAR", _resourceCulture);
      }
    }
    public static global::System.Drawing.Bitmap Print {
      get {
        object obj = ResourceManager.GetObject("Print", _resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    public static global::System.Drawing.Bitmap Refresh {
      get {
        object obj = ResourceManager.GetObject("Refresh", _resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    public static global::System.Drawing.Bitmap Settings {
      get {
        object obj = ResourceManager.GetObject("Settings", _resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    public static global::System.Drawing.Bitmap TrendTracking {
      get {
        object obj = ResourceManager.GetObject("TrendTracking", _resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    public static global::System.Drawing.Bitmap ZoomOriginal {
      get {
        object obj = ResourceManager.GetObject("ZoomOriginal", _resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    public static global::System.Drawing.Bitmap ZoomOut {
      get {
        object obj = ResourceManager.GetObject("ZoomOut", _resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
      }
    }
    public static string ID_WSERRORFormat(object arg0, object arg1, object arg2, object arg3) {
      return string.Format(_resourceCulture, ID_WSERROR, arg0, arg1, arg2, arg3);
    }
    public static string IDS_CORERES_ERR_EXCEPTIONFormat(object arg0, object arg1) {
      return string.Format(_resourceCulture, IDS_CORERES_ERR_EXCEPTION, arg0, arg1);
    }
    public static string IDS_CORERES_ERR_EXTERNALFormat(object arg0, object arg1) {
      return string.Format(_resourceCulture, IDS_CORERES_ERR_EXTERNAL, arg0, arg1);
    }
    public static string IDS_CORERES_ERR_WARNINGFormat(object arg0, object arg1) {
      return string.Format(_resourceCulture, IDS_CORERES_ERR_WARNING, arg0, arg1);
    }
    public static string IDS_CSVCOLHEADERS_LONGFormat(object arg0) {
      return string.Format(_resourceCulture, IDS_CSVCOLHEADERS_LONG, arg0);
    }
    public static string IDS_CSVCOLHEADERS_SHORTFormat(object arg0) {
      return string.Format(_resourceCulture, IDS_CSVCOLHEADERS_SHORT, arg0);
    }
    public static string IDS_ERR_GETGRAPHDEFFormat(object arg0) {
      return string.Format(_resourceCulture, IDS_ERR_GETGRAPHDEF, arg0);
    }
    public static string IDS_ERR_INKON_ANALOGFormat(object arg0) {
      return string.Format(_resourceCulture, IDS_ERR_INKON_ANALOG, arg0);
    }
    public static string IDS_ERR_INKON_BINARYFormat(object arg0) {
      return string.Format(_resourceCulture, IDS_ERR_INKON_BINARY, arg0);
    }
    public static string IDS_ERR_SAVE_TRENDFormat(object arg0) {
      return string.Format(_resourceCulture, IDS_ERR_SAVE_TREND, arg0);
    }
    public static string IDS_ERR_TRENDNOTFOUNDFormat(object arg0) {
      return string.Format(_resourceCulture, IDS_ERR_TRENDNOTFOUND, arg0);
    }
    public static string IDS_ERROR_OBJECTFormat(object arg0) {
      return string.Format(_resourceCulture, IDS_ERROR_OBJECT, arg0);
    }
    public static string IDS_ERROR_READHDBDEFPROPFormat(object arg0) {
      return string.Format(_resourceCulture, IDS_ERROR_READHDBDEFPROP, arg0);
    }
    public static string IDS_GENERATIONDATEFormat(object arg0) {
      return string.Format(_resourceCulture, IDS_GENERATIONDATE, arg0);
    }
    public static string IDS_NODATAFormat(object arg0, object arg1, object arg2) {
      return string.Format(_resourceCulture, IDS_NODATA, arg0, arg1, arg2);
    }
    public static string IDS_PAGEOFPAGESFormat(object arg0, object arg1) {
      return string.Format(_resourceCulture, IDS_PAGEOFPAGES, arg0, arg1);
    }
    public static string IDS_TEMPLATE_NOT_FOUNDFormat(object arg0, object arg1) {
      return string.Format(_resourceCulture, IDS_TEMPLATE_NOT_FOUND, arg0, arg1);
    }
    public static string IDS_TIMERANGEFormat(object arg0, object arg1) {
      return string.Format(_resourceCulture, IDS_TIMERANGE, arg0, arg1);
    }
    public static string IDS_TIMESPAN_EXCEEDEDFormat(object arg0) {
      return string.Format(_resourceCulture, IDS_TIMESPAN_EXCEEDED, arg0);
    }
    public static string IDS_TRENDTEXTFormat(object arg0) {
      return string.Format(_resourceCulture, IDS_TRENDTEXT, arg0);
    }
    public static string IDS_UNKNOWN_MULTISTATEFormat(object arg0) {
      return string.Format(_resourceCulture, IDS_UNKNOWN_MULTISTATE, arg0);
    }
    public class ResourceNames {
      public const string ArrowLeft = "ArrowLeft";
      public const string ArrowRight = "ArrowRight";
      public const string ID_SAVE_HEAD_DESCRIPTION = "ID_SAVE_HEAD_DESCRIPTION";
      public const string ID_SAVE_HEAD_GENERATEDATE = "ID_SAVE_HEAD_GENERATEDATE";
      public const string ID_SAVE_HEAD_GRAPHIC = "ID_SAVE_HEAD_GRAPHIC";
      public const string ID_SAVE_HEAD_PROJECT = "ID_SAVE_HEAD_PROJECT";
      public const string ID_SAVE_HEAD_USER = "ID_SAVE_HEAD_USER";
      public const string ID_SAVEHEAD_OBJNAME = "ID_SAVEHEAD_OBJNAME";
      public const string ID_TRACK_HEADER_COLOR = "ID_TRACK_HEADER_COLOR";
      public const string ID_TRACK_HEADER_DESCRIPTION = "ID_TRACK_HEADER_DESCRIPTION";
      public const string ID_TRACK_HEADER_DIMENSION = "ID_TRACK_HEADER_DIMENSION";
      public const string ID_TRACK_HEADER_FORMCAPTION = "ID_TRACK_HEADER_FORMCAPTION";
      public const string ID_TRACK_HEADER_TIME = "ID_TRACK_HEADER_TIME";
      public const string ID_TRACK_HEADER_USERADRESS = "ID_TRACK_HEADER_USERADRESS";
      public const string ID_TRACK_HEADER_VALUE = "ID_TRACK_HEADER_VALUE";
      public const string ID_WSERROR = "ID_WSERROR";
      public const string IDS_APP_TITLE = "IDS_APP_TITLE";
      public const string IDS_AUTO = "IDS_AUTO";
      public const string IDS_COLHEAD_CURVEENABLE = "IDS_COLHEAD_CURVEENABLE";
      public const string IDS_CORERES_ERR_EXCEPTION = "IDS_CORERES_ERR_EXCEPTION";
      public const string IDS_CORERES_ERR_EXTERNAL = "IDS_CORERES_ERR_EXTERNAL";
      public const string IDS_CORERES_ERR_WARNING = "IDS_CORERES_ERR_WARNING";
      public const string IDS_CSVCOLHEADERS_LONG = "IDS_CSVCOLHEADERS_LONG";
      public const string IDS_CSVCOLHEADERS_SHORT = "IDS_CSVCOLHEADERS_SHORT";
      public const string IDS_DAY = "IDS_DAY";
      public const string IDS_DESCRIPTION = "IDS_DESCRIPTION";
      public const string IDS_DISPLAY_CURVESTATES = "IDS_DISPLAY_CURVESTATES";
      public const string IDS_ERR_GETGRAPHDEF = "IDS_ERR_GETGRAPHDEF";
      public const string IDS_ERR_INKON_ANALOG = "IDS_ERR_INKON_ANALOG";
      public const string IDS_ERR_INKON_BINARY = "IDS_ERR_INKON_BINARY";
      public const string IDS_ERR_NOCURVE = "IDS_ERR_NOCURVE";
      public const string IDS_ERR_NOTEXT = "IDS_ERR_NOTEXT";
      public const string IDS_ERR_SAVE_TREND = "IDS_ERR_SAVE_TREND";
      public const string IDS_ERR_TIMESPAN = "IDS_ERR_TIMESPAN";
      public const string IDS_ERR_TRENDNOTFOUND = "IDS_ERR_TRENDNOTFOUND";
      public const string IDS_ERR_UNKNOWN_TRENDID = "IDS_ERR_UNKNOWN_TRENDID";
      public const string IDS_ERROR_DISCONNECT = "IDS_ERROR_DISCONNECT";
      public const string IDS_ERROR_EMPTYFILENAME = "IDS_ERROR_EMPTYFILENAME";
      public const string IDS_ERROR_INPUT_MINMAX = "IDS_ERROR_INPUT_MINMAX";
      public const string IDS_ERROR_INPUTPARAMS = "IDS_ERROR_INPUTPARAMS";
      public const string IDS_ERROR_OBJECT = "IDS_ERROR_OBJECT";
      public const string IDS_ERROR_READ_GLOBALSETTINGS = "IDS_ERROR_READ_GLOBALSETTINGS";
      public const string IDS_ERROR_READHDBDEFPROP = "IDS_ERROR_READHDBDEFPROP";
      public const string IDS_ERROR_SETHDBDEF = "IDS_ERROR_SETHDBDEF";
      public const string IDS_FROMTO = "IDS_FROMTO";
      public const string IDS_GENERATED = "IDS_GENERATED";
      public const string IDS_GENERATIONDATE = "IDS_GENERATIONDATE";
      public const string IDS_GRADIENT = "IDS_GRADIENT";
      public const string IDS_GRAPHIC = "IDS_GRAPHIC";
      public const string IDS_LOGGING_EVENT = "IDS_LOGGING_EVENT";
      public const string IDS_LOGGING_TRIGGER = "IDS_LOGGING_TRIGGER";
      public const string IDS_LOGGING_UPLOAD = "IDS_LOGGING_UPLOAD";
      public const string IDS_MANUEL = "IDS_MANUEL";
      public const string IDS_MIN_ENABLED_CURVES = "IDS_MIN_ENABLED_CURVES";
      public const string IDS_MONTH = "IDS_MONTH";
      public const string IDS_NO_TIMEEXTREMA = "IDS_NO_TIMEEXTREMA";
      public const string IDS_NODATA = "IDS_NODATA";
      public const string IDS_OBJECT_ALREADYEXISTS = "IDS_OBJECT_ALREADYEXISTS";
      public const string IDS_OBJINFO = "IDS_OBJINFO";
      public const string IDS_OBJMINMAX = "IDS_OBJMINMAX";
      public const string IDS_OBJNAME = "IDS_OBJNAME";
      public const string IDS_PAGEOFPAGES = "IDS_PAGEOFPAGES";
      public const string IDS_PATTERN = "IDS_PATTERN";
      public const string IDS_PRINTTYPE_MANUALLY = "IDS_PRINTTYPE_MANUALLY";
      public const string IDS_PROJECT = "IDS_PROJECT";
      public const string IDS_PROJECT_UNREADABLE = "IDS_PROJECT_UNREADABLE";
      public const string IDS_SAVE_CSV = "IDS_SAVE_CSV";
      public const string IDS_SAVE_NEWTREND = "IDS_SAVE_NEWTREND";
      public const string IDS_SAVE_TREND = "IDS_SAVE_TREND";
      public const string IDS_SERVICEVER_UNREADABLE = "IDS_SERVICEVER_UNREADABLE";
      public const string IDS_SIMPLE = "IDS_SIMPLE";
      public const string IDS_TEMPLATE_NOT_FOUND = "IDS_TEMPLATE_NOT_FOUND";
      public const string IDS_TIMERANGE = "IDS_TIMERANGE";
      public const string IDS_TIMERANGE_SHORT = "IDS_TIMERANGE_SHORT";
      public const string IDS_TIMESPAN_EXCEEDED = "IDS_TIMESPAN_EXCEEDED";
      public const string IDS_TIMESTAMP = "IDS_TIMESTAMP";
      public const string IDS_TREND = "IDS_TREND";
      public const string IDS_TRENDTEXT = "IDS_TRENDTEXT";
      public const string IDS_TYPEOFFILE = "IDS_TYPEOFFILE";
      public const string IDS_UNIT = "IDS_UNIT";
      public const string IDS_UNKNOWN_MULTISTATE = "IDS_UNKNOWN_MULTISTATE";
      public const string IDS_USER = "IDS_USER";
      public const string IDS_VALUE = "IDS_VALUE";
      public const string IDS_WEEK = "IDS_WEEK";
      public const string IDS_WIDGET = "IDS_WIDGET";
      public const string IDS_YEAR = "IDS_YEAR";
      public const string Print = "Print";
      public const string Refresh = "Refresh";
      public const string Settings = "Settings";
      public const string TrendTracking = "TrendTracking";
      public const string ZoomOriginal = "ZoomOriginal";
      public const string ZoomOut = "ZoomOut";
      public ResourceNames() {
      }
    }
  }
}
