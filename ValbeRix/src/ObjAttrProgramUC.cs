/*
 * A user control that shows one BACnet program object. A present-value panel and a status-flags
 * panel sit above a tab control with two pages, "Ereignisbehandlung" and "Datenbeschaffung", and
 * each page holds property controls tied to a BACnet property by PropertyId. The constructor
 * builds all of this through the designer code.
 */
using BACnet.Types;
using System.ComponentModel;
using System.Windows.Forms;
using BACnet;

namespace ValbeRix
{
	public partial class ObjAttrProgramUC : ObjAttrUserControl
	{
		#region  controls
		private IContainer components;
		private TabControl tabControl;
		private TabPage tabPage2;
		private ToolTip toolTip;
		private PropCheckBoxUC checkBoxUCOutOfService;
		private PropTextBoxUC textBoxUCProfileName;
		private PropTextBoxUC textBoxUCDescr;
		private PropTextBoxUC textBoxUCObjName;
		private PropStatusFlagsUC propStatusFlagsUC;
		private PropTextBoxUC textBoxUCInstanceOf;
		private PropTextBoxUC textBoxUCProgramLocation;
		private PropTextBoxUC textBoxUCDescriptionOfHalt;
		private PropTextBoxUC textBoxUCReasonForHalt;
		private PropTextBoxUC textBoxUCProgramState;
		private PropComboBoxUC comboBoxUCProgramChange;
		private TabPage tabPage1;
		private PropBitStringUC bitStringUCEventEnable;
		private PropCheckBoxUC checkBoxUCEventDetectionEnable;
		private PropButtonUC propButtonUCEventMessageTextsConfig;
		private PropButtonUC propButtonUCEventMessageTexts;
		private PropButtonUC buttonUCEventTimeStamps;
		private PropTextBoxUC textBoxUCEventState;
		private PropBitStringUC bitStringUCAckedTransitions;
		private PropComboBoxUC comboBoxUCNotifyType;
		private PropCheckBoxUC checkBoxUCReliabilityEvaluationInhibit;
		private PropPresentValueUC presentValueUC;
		private PropComboBoxUC comboBoxUCReliability;
		private PropTextBoxUC textBoxUCProfileLocation;
		#endregion

		#region  constructor
		public ObjAttrProgramUC()
			: base()
		{
			// Creates and lays out every control field, so it must run before any of those fields
			// is used.
			InitializeComponent();
		}

		protected override void initControls()
		{
			// Gives the tab control the initial focus.
			ActiveControl = tabControl;
		}

		/// <summary>
		/// This class refreshes none of its controls itself.
		/// </summary>
		protected override void updateControls()
		{
		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			// The components container holds the tooltip. Disposing the container releases that
			// tooltip, and the null check covers the case where it was never created.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
