using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using BACnet.Types;
using Lannonex.Data;
using Xunit;

namespace ValbeRix.Tests.ValbeRix {
    /// <summary>
    /// A required table that is missing stops the start's read with the program's warning.
    /// </summary>
    public class StartTableTests {
        [Fact]
        public void MissingRequiredTableIsReportedAndTheReadFails() {
            MethodInfo readProperties = typeof(MainForm).GetMethod("readBACProperties", BindingFlags.Instance | BindingFlags.NonPublic);
            using (var mainForm = new MainForm()) {
                Assert.True((bool)readProperties.Invoke(mainForm, new object[] { "bacPropertiesStandard.txt", true }));

                // The code's own report: a warning box titled with the program's name.
                var shown = new List<string>();
                var timer = new Timer { Interval = 100 };
                timer.Tick += (sender, e) => {
                    foreach (Form open in Application.OpenForms) {
                        if (open != mainForm) { shown.Add(open.Text); open.Close(); break; }
                    }
                };
                timer.Start();
                bool read = (bool)readProperties.Invoke(mainForm, new object[] { "noSuchTable.txt", true });
                timer.Dispose();

                Assert.False(read);
                Assert.Equal(new[] { global::ValbeRix.Properties.Resources.IDS_APP_TITLE }, shown);
            }
        }
    }
}
