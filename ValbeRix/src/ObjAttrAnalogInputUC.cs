/*
 * Hosts a three-tab layout of property editors built by InitializeComponent; initialization only
 * gives the tab control focus, and updating does nothing.
 */
namespace ValbeRix {
    public partial class ObjAttrAnalogInputUC : ObjAttrUserControl {
        public ObjAttrAnalogInputUC() {
            InitializeComponent();
        }

        protected override void initControls() {
            this.ActiveControl = tabControl;
        }

        protected override void updateControls() {
        }
    }
}
