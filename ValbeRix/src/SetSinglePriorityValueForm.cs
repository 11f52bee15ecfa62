using System;
using System.Drawing;
using System.Windows.Forms;
using Lannonex.Data;

namespace ValbeRix
{
    /// <summary>
    /// Small dialog that writes the present value at one priority of the priority array, or
    /// relinquishes that priority. It holds a PropPresentValuePriorityUC locked to the priority
    /// (SinglePriority) and showing the value held there (SinglePriorityValue); the control's write
    /// button writes through the object-attribute form and closes the dialog. Esc closes it
    /// without writing.
    /// </summary>
    public class SetSinglePriorityValueForm : Form
    {
        private PropPresentValuePriorityUC propPresentValuePriorityUC;

        public SetSinglePriorityValueForm()
        {
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.KeyPreview = true;

            this.propPresentValuePriorityUC = new PropPresentValuePriorityUC { Location = new Point(4, 4) };
            this.propPresentValuePriorityUC.WriteButtonClicked += (s, e) =>
            {
                this.DialogResult = DialogResult.OK;
            };
            this.Controls.Add(this.propPresentValuePriorityUC);
            this.FormClosing += (s, e) => this.propPresentValuePriorityUC.Closing();
            this.ClientSize = new Size(this.propPresentValuePriorityUC.Width + 8, this.propPresentValuePriorityUC.Height + 8);

            this.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Escape)
                {
                    this.DialogResult = DialogResult.Cancel;
                }
            };
        }

        /// <summary>
        /// priority: 1 to 16; value: what the priority array holds at that priority (a NULL value
        /// for a free priority).
        /// </summary>
        public void Init(int priority, LannonexType value, ObjAttrInfo objAttrInfo, BACnetDevice bacnetDevice, IObjAttrForm iObjAttrForm)
        {
            this.Text = string.Format("{0} {1}", Properties.Resources.IDS_PRIORITY, priority);
            this.propPresentValuePriorityUC.SinglePriority = priority;
            this.propPresentValuePriorityUC.SinglePriorityValue = value;
            this.propPresentValuePriorityUC.Init(objAttrInfo, bacnetDevice, iObjAttrForm);
        }
    }
}
