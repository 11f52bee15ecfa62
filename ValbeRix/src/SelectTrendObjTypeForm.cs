/*
 * Dialog that returns OBJECT_BINARY_INPUT when the binary radio button is checked, otherwise
 * OBJECT_ANALOG_INPUT.
 */
using System.Windows.Forms;

using BACnet.Types;

namespace ValbeRix
{
	public partial class SelectTrendObjTypeForm : Form
	{
		public SelectTrendObjTypeForm()
		{
			InitializeComponent();
		}

		public BACnetObjectType SelectedObjectType
		{
			get
			{
				if (this.radioButtonBinary.Checked)
					return BACnetObjectType.OBJECT_BINARY_INPUT;

				return BACnetObjectType.OBJECT_ANALOG_INPUT;
			}
		}
	}
}
