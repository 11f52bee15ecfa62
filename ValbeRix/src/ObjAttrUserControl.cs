/*
 * Base control for object attribute panels: Init stores the object info, device and form,
 * subscribes to MainForm's ObjAttrInfoEvent, then runs the initControls and updateControls hooks
 * that subclasses override; each later event swaps in new info and refreshes.
 */
using System;
using System.Windows.Forms;

namespace ValbeRix
{
    public class ObjAttrUserControl : UserControl, IObjAttrUC
    {
        protected ObjAttrInfo objAttrInfo;
        protected BACnetDevice bacnetDevice;
        protected IObjAttrForm iObjAttrForm;

        public ObjAttrUserControl()
        {
        }

        public void Init(ObjAttrInfo objAttrInfo, BACnetDevice bacnetDevice, IObjAttrForm iObjAttrForm)
        {
            this.objAttrInfo = objAttrInfo;
            this.bacnetDevice = bacnetDevice;
            this.iObjAttrForm = iObjAttrForm;
            // Subscribing keeps this control referenced by MainForm.Current until Closing is
            // called.
            MainForm.Current.ObjAttrInfoEvent += new EventHandler<ObjAttrInfoEventArgs>(mainForm_ObjAttrInfoEvent);
            initControls();
            updateControls();
        }

        public void Closing()
        {
            // A newly built delegate still removes the one added in Init, because delegates
            // compare equal by target and method.
            MainForm.Current.ObjAttrInfoEvent -= new EventHandler<ObjAttrInfoEventArgs>(mainForm_ObjAttrInfoEvent);
        }

        protected virtual void mainForm_ObjAttrInfoEvent(object sender, ObjAttrInfoEventArgs e)
        {
            // The event's info replaces the stored one before subclasses redraw from it.
            objAttrInfo = e.ObjAttrInfo;
            updateControls();
        }

        protected virtual void initControls()
        {
        }

        protected virtual void updateControls()
        {
        }

        /// <summary>
        /// True while the control has the focus within this user control.
        /// </summary>
        protected bool IsActiveControl(Control control)
        {
            return ActiveControl == control;
        }
    }
}
