using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ALROREN.Trend.TrendControl;
using ALROREN.Database;
using BACnet.Types;

namespace ALROREN.Trend
{
    #region --- struct and enum ---
    /// <summary>
    /// ID for identifying the active dialog box.
    /// </summary>
    internal enum TrendId
    {
        /// <summary>
        /// Eine Plantviewer Analaog Trend Dlg instanzieiert
        /// </summary>
        PlantViewerStdTrend = 0,
        /// <summary>
        /// Eine ListViewr Analaog Trend Dlg instanzieiert
        /// </summary>
        ListViewerObjTrend = 100,
        /// <summary>
        /// Eine Plantviewer Analaog Object Trend Dlg instanzieiert
        /// </summary>
        PlantViewerObjTrend = 101,
        /// <summary>
        /// Eine Localen Objektliste (AG-Viewer) Analaog Trend Dlg instanzieiert
        /// </summary>
        PlantViewerLocalTrend = 102,
        /// <summary>
        /// Eine Localen ListViewr Analaog Trend Dlg instanzieiert
        /// </summary>
        ListViewerLocalTrend = 103
    } // end enum TrendObjInstanzId

    /// <summary>
    /// Kategorie einer aufgetretenen Ausnahme.
    /// </summary>
    internal enum ExceptionCategory
    {
        /// <summary>
        /// Keine Ausnahme
        /// </summary>
        Nothing = 0,
        /// <summary>
        /// Warnung
        /// </summary>
        Warning = 1,
        /// <summary>
        /// Fehler
        /// </summary>
        Error = 2,
        /// <summary>
        /// Fataler Fehler
        /// </summary>
        FatalError = 3
    } // end enum ExceptionCategory

    /// <summary>
    /// struct für Speicherung von Koordinaten eines Rechtecks.
    /// Siehe u.a. TrendForm.OnTrendExceptionEvent Methode.
    /// </summary>
    [Serializable()]
    internal struct RECT
    {
        /// <summary>
        /// Das Minimum der x-Koordinate des oberen Linken Eckpunkts des Rechtecks
        /// </summary>
        public int Left;
        /// <summary>
        /// Das Minimum der  Koordinate des oberen Linken Eckpunkts des Rechtecks
        /// </summary>
        public int Top;
        /// <summary>
        /// Das Maximum der x-Koordinate des unteren rechten Eckpunkts des Rechtecks
        /// </summary>
        public int Right;
        /// <summary>
        /// Das Maximum der y-Koordinate des unteren rechten Eckpunkts des Rechtecks
        /// </summary>
        public int Bottom;
    }// END RECT

    /// <summary>
    /// struct mit Daten für die Auswahlliste (listview) für Trackingitems.
    /// </summary>
    internal struct ListViewCurveItemInfo
    {
        /// <summary>
        /// Die Farbe vom Kurveneintrag im Listview.
        /// </summary>
        public Color CurveColor;
        /// <summary>
        /// Der CurveDefinitions-Tagname.
        /// </summary>
        public object Tag;
        /// <summary>
        /// Die Daten in diesem Listview des Kurveneintrags ohne der Zeilennummer.
        /// </summary>
        public string[] DataWithoutRowNumber;
    }// end struct ListViewCurveItemInfo

    /// <summary>
    /// Enumeration für alle MessageBox - Types
    /// </summary>
    internal enum MsgBoxType
    {
        /// <summary>
        /// Wenn nicht definiert.
        /// </summary>
        Undefined = -1,
        /// <summary>
        /// OK
        /// </summary>
        FatalOK = 0,
        /// <summary>
        /// OK / Cancel
        /// </summary>
        NotFatalOk = 5
    } // end enum MsgBoxType

    /// <summary>
    /// Boolean Wert , ob das Property in der BinaryLegend erscheint
    /// ObjectName des Bodenden Properties 
    /// Description des Bodenden Properties
    /// BACnetPropertyIdentifier des Properties
    /// Object max ObjValue
    /// Object min ObjValue
    /// BACnetObjectType Type des Bodenden Objektes
    /// </summary>
    internal struct ObjectTagDataBaseInformation
    {
        /// <summary>
        /// Marks whether the property appears in the binary legend.
        /// </summary>
        public bool IsInLegendBinary;
        /// <summary>
        /// The property identifier of the object in the building automation protocol.
        /// </summary>
        public int PropertyId;
        /// <summary>
        /// True for an analog value and false for a binary one.
        /// </summary>
        public bool IsAnalog;
        /// <summary>
        /// Description
        /// </summary>
        public string Description;
        /// <summary>
        /// ObjectName
        /// </summary>
        public string ObjectName;
        /// <summary>
        /// ObjectMaxValue
        /// </summary>
        public Nullable<Double> ObjectMaxValue;
        /// <summary>
        /// ObjectMinValue
        /// </summary>
        public Nullable<Double> ObjectMinValue;
        /// <summary>
        /// ObjectType
        /// </summary>
        public BACnetObjectType ObjectType;
    }// end struct ObjectTagDataBaseInformation

    /// <summary>
    /// One object value retrieved, together with the name and property it was read from.
    /// </summary>
    internal struct ObjectDataInformation
    {
        /// <summary>
        /// The Objectname for the retrieval.
        /// </summary>
        public string ObjectName;
        /// <summary>
        /// The Propertyid from the retrieved object.
        /// </summary>
        public int PropertyId;
        /// <summary>
        /// Whether is a analog  or binary type object data variable.
        /// </summary>
        public bool IsAnalog;
        /// <summary>
        /// The retrieved value data for ObjectName and PropertyId.
        /// </summary>
        public IObjData ObjectData;
    }// end struct ObjectDataInformation

    /// <summary>
    /// Schlüssel-Wert-Paar einer Einstellung.
    /// </summary>
    internal struct SettingsKeyValuePair
    {
        /// <summary>
        /// Der Schlüssel der Einstellung.
        /// </summary>
        public string Key;
        /// <summary>
        /// Der Wert der Einstellung.
        /// </summary>
        public string SettingsValue;
    }// end struct SettingsKeyValuePair

    /// <summary>
    /// Global delegate fuer Display Methode
    /// </summary>
    /// <param name="owner">Entweder eine TrendForm || (MainForm AG-Viewer) || Main-Form PlantViewer</param>
    internal delegate DialogResult ShowMessageBoxDelegate(IWin32Window owner,MsgBoxType msgBoxType,string error);

    /// <summary>
    /// struct für Speicherung von Typ und Position einer Chart-Area.
    /// </summary>
    internal struct ControlAreaInfo
    {
        /// <summary>
        /// Der Typ der Area.
        /// </summary>
        public ALROREN.Trend.TrendControl.AreaType AreaType;
        /// <summary>
        /// Die Position der Area.
        /// </summary>
        public int AreaPosition;
    }// end struct ControlAreaInfo

    /// <summary>
    /// Enumeration für die Informationen die im Listview Eintrag vorhanden sind.
    /// </summary>
    internal enum TagInfoConversionMode
    {
        /// <summary>
        /// Description
        /// </summary>
        Description = 0,
        /// <summary>
        /// Name
        /// </summary>
        Name = 1,
        /// <summary>
        /// Type
        /// </summary>
        Type = 2
    }//end enum ListViewTagInfoConversionMode

    /// <summary>
    /// struct für Speicherung der Curvenkonfigurationsdaten
    /// </summary>
    internal struct CurveConfig
    {
        /// <summary>
        /// curvecolor.
        /// </summary>
        public Color Color;

        /// <summary>
        /// Ausgewähltes Widget - Index.
        /// </summary>
        public int WidgetInt;

        /// <summary>
        /// Skalierung der y - Achse.
        /// </summary>
        public YScaleType YScaleType;

        /// <summary>
        /// AreaType - Index.
        /// </summary>
        public AreaType AreaType;

        /// <summary>
        /// Eingabe des Y-Beginn.
        /// </summary>
        public Nullable<double> YBegin;

        /// <summary>
        /// Eingabe des Y-Ende.
        /// </summary>
        public Nullable<double> YEnd;
    }// end struct CurveConfig

    /// <summary>
    /// struct für Speicherung der Curvendaten
    /// </summary>
    internal struct CurveData
    {
        /// <summary>
        /// Configurationinformationen welche relevant für die Kurvenzeichnung ist
        /// </summary>
        public CurveSubset CurveDefinition;


        /// <summary>
        /// ObjectName dieser Kurve 
        /// </summary>
        public string ObjectName;

        /// <summary>
        /// PropertyId dieser Kurve
        /// </summary>
        public int PropertyId;
    }// end struct CurveData

    /// <summary>
    /// The complete definition of a trend dialog: its configuration and the curves to show.
    /// </summary>
    internal struct TrendDefinition
    {
        /// <summary>
        /// Konfiguration die die vorraussetzungen eines gefüllten Trenddialogs bekannt gibt, um diesen benutzerfreundlich aufzurufen.
        /// </summary>
        /// <remarks>
        /// TrendConfigurationInfo.AgPvVisible : Ob der Äussere AG_Viewer unsichtbar sein soll, aber für den inneren speicher gebraucht wird,
        /// </remarks>
        public TrendConfigurationInfo TrendConfiguration;
        /// <summary>
        /// Eine List mit mehreren Kurven.
        /// </summary>
        public List<TrendProperty> Properties;
    }// end struct TrendDefinition

    /// <summary>
    /// Colours, background and print options shared across trend views.
    /// </summary>
    public interface ITrendConfig
    {
        System.Drawing.Color BackColor1 { get; set; }
        System.Drawing.Color BackColor2 { get; set; }
        System.Drawing.Color GridColor { get; set; }
        ALROREN.Trend.TrendControl.BackgroundFillStyle BackgroundMode { get; set; }
        /// <summary>
        /// The colours offered for new curves.
        /// </summary>
        System.Collections.Generic.ICollection<System.Drawing.Color> CurveColors { get; set; }

        bool ShowWidgets { get; set; }
        bool PrintBackground { get; set; }
        bool PrintTrackingData { get; set; }
    }//end

    /// <summary>
    /// Raised when the trend reports an error; the event arguments carry the details.
    /// </summary>
    internal delegate void TrendExceptionEventHandler(object source,ErrorEventArgs e);

    /// <summary>
    /// Turns numeric state codes of an object into display texts.
    /// </summary>
    public interface IOdbValueText
    {
        [Obsolete]
        string GetCommandModeText(int commandMode);
        OdbCommandPrioSymbol GetCommandPrioSymbol(int priority);
        string GetCommandPrioText(int priority);
        string GetCommandStateText(int commandState);
        string GetConnectionStateText(int connectionState);
        string GetErrorStateText(int errorState);
        string GetEventStateText(int eventState);
        string GetEventTransitionBitText(int eventTransitionBitIndex);
        [Obsolete]
        string GetReliabilityText(int reliability);
        /// <summary>
        /// Returns the state texts for the given states table identifier.
        /// </summary>
        string[] GetStates(int statesID);
        string GetStatusFlagsBitText(int statusFlagsBitIndex);
        string GetSystemStatusText(int systemStatus);
        string GetTendencyText(int tendency);
    }
    #endregion --- struct and enum ---
}//END NAMESPACE
