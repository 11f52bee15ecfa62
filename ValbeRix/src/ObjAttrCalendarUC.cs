using System.Windows.Forms;

using BACnet.Types;
using Lannonex.Data;
using Lannonex.Data.Schedule;

namespace ValbeRix
{
    /// <summary>
    /// The properties of a Calendar object: its names, its present value and its date list. The
    /// date list is edited with the form's edit button (LannonexCalendarForm).
    /// </summary>
    public partial class ObjAttrCalendarUC : ValbeRix.ObjAttrUserControl
    {
        public ObjAttrCalendarUC()
        {
            // Builds the fields; each shows the BACnet property set in its PropertyId.
            InitializeComponent();
        }

        #region --- Implementation of ObjAttrUserControl ---

        protected override void initControls()
        {
            // Focus starts on the tab control instead of the first property field.
            this.ActiveControl = this.tabControl;
            this.groupBoxDateList.Text = MainForm.Current.GetBACnetPropertyText(BACnetPropertyID.Date_List);
        }

        /// <summary>
        /// Lists one line per calendar entry (date, date range or week-n-day). A missing Date_List,
        /// or one of another type, leaves the list as it was.
        /// </summary>
        protected override void updateControls()
        {
            BACnetProperty property = new BACnetProperty(BACnetPropertyID.Date_List);
            int index = objAttrInfo.PropertyList.BinarySearch(property);
            if (index < 0)
            {
                return;
            }
            LannonexArray<LannonexCalendarEntry> entries = objAttrInfo.PropertyList[index].Value as LannonexArray<LannonexCalendarEntry>;
            if (entries == null)
            {
                return;
            }
            this.groupBoxDateList.Enabled = true;
            this.listBoxDateList.BeginUpdate();
            this.listBoxDateList.Items.Clear();
            foreach (LannonexCalendarEntry entry in entries.Items)
            {
                this.listBoxDateList.Items.Add(entry.FormatDisplayString());
            }
            this.listBoxDateList.EndUpdate();
        }

        #endregion
    }
}
