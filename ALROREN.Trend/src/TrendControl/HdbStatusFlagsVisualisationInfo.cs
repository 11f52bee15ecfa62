/*
 * Maps one status flag value to how a trend draws it: a curve colour, a marker shape, the texts
 * for its two states, and short and full labels. The labels are static fields, so every
 * constructor that takes symbol name arrays replaces them for all instances at once. The
 * constructors choose colour and shape from the flag's integer value, and FlagAsString and
 * FlagAsFullString look up the shared labels by that same value. StatesID can reload the state
 * texts from the value-text source after construction.
 */
using System.Drawing;


namespace ALROREN.Trend.TrendControl
{
    class HdbStatusFlagsVisualisationInfo
    {
        /// <summary>
        /// May be null. In that case StateTexts keeps its default and a later StatesID change does
        /// not reload it.
        /// </summary>
        IOdbValueText odbValueText;
        /// <summary>
        /// The short labels, read by FlagAsString. Because they are static, whichever constructor
        /// ran last decides the labels for every instance.
        /// </summary>
        public static string InAl;
        public static string Flt;
        public static string Ovr;
        public static string OoS;
        public static string Offl;
        public static string ManualEntry;
        public static string InAlFull;
        public static string FltFull;
        public static string OvrFull;
        public static string OoSFull;
        public static string OfflFull;
        public static string ManualEntryFull;

        StatusFlags flag;
        public Color StatusFlagCurveColor = Color.Black;
        public WidgetTypes WidgetType = WidgetTypes.Circle;
        /// <summary>
        /// The two state texts used when no value-text source is given. They are replaced by the
        /// result of GetStates when a source exists.
        /// </summary>
        public string[] StateTexts = new string[2] { "0", "1"};

        bool enabled = true;

        /// <summary>
        /// Leaves the colour black, the shape a circle, and the shared labels untouched. No
        /// value-text source is kept, so setting StatesID never loads texts for this instance.
        /// </summary>
        public HdbStatusFlagsVisualisationInfo(StatusFlags flag)
        {
            this.flag = flag;
        }

        /// <summary>
        /// statusFlagSymbolNames needs at least four entries or indexing throws. The short and full
        /// labels come from the same array. Offl, ManualEntry and their full forms are not set
        /// here, so they keep earlier values or stay null.
        /// </summary>
        public HdbStatusFlagsVisualisationInfo(StatusFlags flag, IOdbValueText odbValueText, string[] statusFlagSymbolNames)
        {
            InAl = statusFlagSymbolNames[0];
            Flt = statusFlagSymbolNames[1];
            Ovr = statusFlagSymbolNames[2];
            OoS = statusFlagSymbolNames[3];

            InAlFull = statusFlagSymbolNames[0];
            FltFull = statusFlagSymbolNames[1];
            OvrFull = statusFlagSymbolNames[2];
            OoSFull = statusFlagSymbolNames[3];
            
            this.odbValueText = odbValueText;
            // Loads states with ID 1, which matches the starting value of statesID.
            if (odbValueText != null) StateTexts = this.odbValueText.GetStates(1);
            this.flag = flag;
            // A value outside the six cases, for example 32, keeps black and Circle.
            switch (flag.FlagValueInt)
            {
                case 1:
                    StatusFlagCurveColor = Color.Blue;
                    WidgetType = WidgetTypes.Circle;
                    break;
                case 2:
                    StatusFlagCurveColor = Color.Red;
                    WidgetType = WidgetTypes.Quadrat;
                    break;
                case 4:
                    StatusFlagCurveColor = Color.Green;
                    WidgetType = WidgetTypes.TriangleUp;
                    break;
                case 8:
                    StatusFlagCurveColor = Color.Magenta;
                    WidgetType = WidgetTypes.CrossDiagonal;
                    break;
                case 16:
                    StatusFlagCurveColor = Color.Gray;
                    WidgetType = WidgetTypes.Diamond;
                    break;
                case 1024:
                    StatusFlagCurveColor = Color.Yellow;
                    WidgetType = WidgetTypes.Rhomb;
                    break;
            }
        }

        /// <summary>
        /// Both arrays need at least six entries, one for each flag value in
        /// StatusFlagsCurveSequence, in that order.
        /// </summary>
        public HdbStatusFlagsVisualisationInfo(StatusFlags flag, IOdbValueText odbValueText, string[] statusFlagSymbolNames, string[] statusFlagFullSymbolNames)
        {
            InAl = statusFlagSymbolNames[0];
            Flt = statusFlagSymbolNames[1];
            Ovr = statusFlagSymbolNames[2];
            OoS = statusFlagSymbolNames[3];
            Offl = statusFlagSymbolNames[4];
            ManualEntry = statusFlagSymbolNames[5];

            InAlFull = statusFlagFullSymbolNames[0];
            FltFull = statusFlagFullSymbolNames[1];
            OvrFull = statusFlagFullSymbolNames[2];
            OoSFull = statusFlagFullSymbolNames[3];
            OfflFull = statusFlagFullSymbolNames[4];
            ManualEntryFull = statusFlagFullSymbolNames[5];

            this.odbValueText = odbValueText;
            if (odbValueText != null) StateTexts = this.odbValueText.GetStates(1);
            this.flag = flag;
            // Same colour and shape choice as the four-entry constructor.
            switch (flag.FlagValueInt)
            {
                case 1:
                    StatusFlagCurveColor = Color.Blue;
                    WidgetType = WidgetTypes.Circle;
                    break;
                case 2:
                    StatusFlagCurveColor = Color.Red;
                    WidgetType = WidgetTypes.Quadrat;
                    break;
                case 4:
                    StatusFlagCurveColor = Color.Green;
                    WidgetType = WidgetTypes.TriangleUp;
                    break;
                case 8:
                    StatusFlagCurveColor = Color.Magenta;
                    WidgetType = WidgetTypes.CrossDiagonal;
                    break;
                case 16:
                    StatusFlagCurveColor = Color.Gray;
                    WidgetType = WidgetTypes.Diamond;
                    break;
                case 1024:
                    StatusFlagCurveColor = Color.Yellow;
                    WidgetType = WidgetTypes.Rhomb;
                    break;
            }
        }

        public bool Enabled
        {
            get
            {
                return enabled;
            }
            set
            {
                enabled = value;
            }
        }

        /// <summary>
        /// Gives 1 when enabled and 0 otherwise; EnabledAsString renders this as "1" or "0".
        /// </summary>
        public int EnabledAsInteger
        {
            get
            {
                int state = 0;
                if (Enabled) state = 1;
                return state;
            }
        }

        public string EnabledAsString
        {
            get
            {
                return EnabledAsInteger.ToString();
            }
        }

        public StatusFlags Flag
        {
            get
            {
                return flag;
            }
        }

        public string FlagAsString
        {
            get
            {
                string flagString = "";
                // For example, FlagValueInt 4 returns Ovr. An unlisted value returns the empty
                // string. The result is null if the matching label was never set, as with 16 when
                // only the four-entry constructor has run.
                switch (flag.FlagValueInt)
                {
                    case 1:
                        flagString = InAl;
                        break;
                    case 2:
                        flagString = Flt;
                        break;
                    case 4:
                        flagString = Ovr;
                        break;
                    case 8:
                        flagString = OoS;
                        break;
                    case 16:
                        flagString = Offl;
                        break;
                    case 1024:
                        flagString = ManualEntry;
                        break;
                }
                return flagString;
            }
        }

        public string FlagAsFullString
        {
            get
            {
                string flagString = "";
                // Same lookup as FlagAsString, but against the full labels. The same empty-string
                // and null cases apply.
                switch (flag.FlagValueInt)
                {
                    case 1:
                        flagString = InAlFull;
                        break;
                    case 2:
                        flagString = FltFull;
                        break;
                    case 4:
                        flagString = OvrFull;
                        break;
                    case 8:
                        flagString = OoSFull;
                        break;
                    case 16:
                        flagString = OfflFull;
                        break;
                    case 1024:
                        flagString = ManualEntryFull;
                        break;
                }
                return flagString;
            }
        }

        /// <summary>
        /// Starts at 1, the ID the constructors pass to GetStates.
        /// </summary>
        int statesID = 1;

        public int StatesID
        {
            get
            {
                return statesID;
            }
            set
            {
                statesID = value;
                // The ID is stored even without a source, but the texts are only reloaded when
                // odbValueText is non-null.
                if (odbValueText != null) StateTexts = odbValueText.GetStates(value);
            }
        }

        /// <summary>
        /// The six flag values, each a single bit, that get a colour, shape and label, listed in
        /// the order of the switch cases.
        /// </summary>
        public static int[] StatusFlagsCurveSequence = new int[] { 1, 2, 4, 8, 16, 1024 };
    }
}
