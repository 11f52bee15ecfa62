/*
 * Drives the IP data-link properties dialog entirely through reflection, because its item and form
 * types are reached only by name and the form is built through a non-public constructor that takes
 * the item and a list holding it. The Shown handler fills the foreign-device controls and presses
 * OK while ShowDialog's modal loop runs. Once the dialog returns, the test reads the item's
 * foreign-device properties to confirm that OK copied the three values into it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ValbeRix.Tests.BACstackConfig
{
    public class DataLinkIPPropertiesFormTests
    {
        [Fact]
        public void OkStoresTheForeignDeviceSettingsIntoTheDataLink()
        {
            Assembly config = typeof(BACstack.Config.ComboBoxItem).Assembly;
            Type itemType = config.GetType("BACstack.Config.DataLinkConfigItemIP");
            object item = Activator.CreateInstance(itemType);
            // A List of the base item type is made at run time, since that type is not referenced
            // at compile time; it holds the one item being edited.
            var items = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(config.GetType("BACstack.Config.DataLinkConfigItem")));
            items.Add(item);

            using (var form = (Form)Activator.CreateInstance(config.GetType("BACstack.Config.DataLinkIPPropertiesForm"),
                BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { item, items }, null))
            {
                // Shown fires after the dialog is up inside ShowDialog, so the controls exist and
                // PerformClick runs within the modal loop.
                form.Shown += (sender, e) =>
                {
                    ((CheckBox)form.Controls.Find("checkBoxFDActive", true)[0]).Checked = true;
                    ((TextBox)form.Controls.Find("textBoxFDIPAddr", true)[0]).Text = "192.0.2.10";
                    ((NumericUpDown)form.Controls.Find("nudFDUdpPort", true)[0]).Value = 47809;
                    ((Button)form.Controls.Find("buttonOk", true)[0]).PerformClick();
                    // Closes the dialog should the validation keep it open.
                    form.BeginInvoke((Action)(() => { if (form.DialogResult == DialogResult.None) form.DialogResult = DialogResult.Cancel; }));
                };

                // The dialog must close with OK; the Cancel fallback above turns a blocked
                // validation into a failure here rather than a hang.
                Assert.Equal(DialogResult.OK, form.ShowDialog());
            }

            Assert.True((bool)itemType.GetProperty("ForeignDevActive").GetValue(item));
            Assert.Equal(IPAddress.Parse("192.0.2.10"), itemType.GetProperty("ForeignDevIpAddress").GetValue(item));
            // The expected value is an int and the actual one boxed, so this also requires the
            // port property to yield an int.
            Assert.Equal(47809, itemType.GetProperty("ForeignDevUdpPort").GetValue(item));
        }
    }
}
