/*
 * Constructs a user control whose tabbed BACnet property editors are all laid out by
 * InitializeComponent.
 */
namespace ValbeRix
{
    public partial class ObjAttrMultistateInputUC : ObjAttrUserControl
    {
        public ObjAttrMultistateInputUC()
        {
            InitializeComponent();
        }
    }
}
