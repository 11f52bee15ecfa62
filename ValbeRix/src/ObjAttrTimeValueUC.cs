/*
 * Shows the property controls laid out in the designer part; passing true to the second
 * constructor makes initControls open the priority-array tab instead of the first tab.
 */
using System.Windows.Forms;
using BACnet;
using BACnet.Types;

namespace ValbeRix;

public partial class ObjAttrTimeValueUC : ObjAttrUserControl
{
	private bool selectCmdPrioTab = false;


	public ObjAttrTimeValueUC()
	{
		InitializeComponent();
	}
    
	public ObjAttrTimeValueUC(bool selectCmdPrioTab) : this()
	{
		this.selectCmdPrioTab = selectCmdPrioTab;
	}

	protected override void initControls()
	{
		ActiveControl = tabControl;
        
		if (selectCmdPrioTab)
		{
			tabControl.SelectedTab = tabPageCmdPrio;
		}
	}


	protected override void updateControls()
	{
	}
}
