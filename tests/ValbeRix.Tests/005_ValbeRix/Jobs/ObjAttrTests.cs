using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ValbeRix.Tests.Jobs
{
    /// <summary>
    /// Job 5: the object-attribute dialog opened from the tree's context menu reads all properties
    /// of the object (PropertiesReader, PROP_ALL) and shows them; writing is refused without a
    /// licence (write buttons disabled).
    /// </summary>
    public class ObjAttrTests
    {
        [Fact]
        public void AnalogOutputAttributesShowReadValuesAndRefuseWriteWithoutLicence()
        {
            using (var p = new ScannedProgram())
            {
                p.SelectObject("Analog output", "[1]");
                string name = null, presentValue = null;
                bool statusFlags = false, writeEnabled = true;
                int priorities = -1;
                ScannedProgram.OnDialog(f =>
                {
                    var form = f as ObjAttrForm;
                    if (form == null) return false;
                    var uc = ScannedProgram.Field<Panel>(form, "panel").Controls[0];
                    name = ScannedProgram.Field<TextBox>(form, "textBoxObjName").Text;
                    presentValue = ScannedProgram.Field<Label>(ScannedProgram.Field<object>(uc, "presentValueUC"), "labelPresentValue").Text;
                    statusFlags = ScannedProgram.Field<GroupBox>(ScannedProgram.Field<object>(uc, "propStatusFlagsUC"), "groupBox").Enabled;
                    priorities = ScannedProgram.Field<TenTec.Windows.iGridLib.iGrid>(ScannedProgram.Field<object>(uc, "priorityArrayUC"), "extGrid").Rows.Count;
                    writeEnabled = ScannedProgram.Field<Button>(ScannedProgram.Field<object>(uc, "presentValuePriorityUC"), "buttonWrite").Enabled;
                    form.Close();
                    return true;
                }, () => ScannedProgram.Field<ToolStripMenuItem>(p.Main, "toolStripMenuItemObjAttrForm").PerformClick());

                Assert.Equal("Mixing valve", name);
                Assert.StartsWith("35", presentValue);
                Assert.True(statusFlags);
                Assert.Equal(16, priorities);
                Assert.False(writeEnabled);
                Assert.Equal(MainForm.LicenseActivationFlags.None, p.Main.LicenseActivation);
            }
        }
    }
}
