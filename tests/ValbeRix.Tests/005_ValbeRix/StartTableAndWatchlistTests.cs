using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ALROREN.Common;
using BACnet.Types;
using Lannonex.Data;
using Xunit;

namespace ValbeRix.Tests.Part005 {
    /// <summary>
    /// A watchlist is kept in its XML file; a required table that is missing stops the start's
    /// read with the program's warning.
    /// </summary>
    public class StartTableAndWatchlistTests {
        [Fact]
        public void WatchlistIsReadBackAsWritten() {
            var written = new WatchlistSettings { Frame00 = "10;20;300;200;0", GridColumns = "cols" };
            foreach (var dop in new[] {
                    new LannonexDevObjPropReference(new LannonexObjectIdentifier(BACnetObjectType.OBJECT_DEVICE, 1001),
                        new LannonexObjectIdentifier(BACnetObjectType.OBJECT_ANALOG_INPUT, 3), BACnetPropertyID.PresentValue),
                    new LannonexDevObjPropReference(new LannonexObjectIdentifier(BACnetObjectType.OBJECT_DEVICE, 1002),
                        new LannonexObjectIdentifier(BACnetObjectType.OBJECT_BINARY_VALUE, 7), BACnetPropertyID.PresentValue) }) {
                written.DevObjPropRefDictionary.Add(WatchlistSettings.GetKey(dop), dop);
            }

            string file = Path.GetTempFileName();
            try {
                new XmlWatchlistSettingsWriter(written).WriteXmlFile(file);
                var read = new WatchlistSettings();
                new XmlWatchlistSettingsReader(read).ReadXmlFile(file);

                Assert.Equal(written.Frame00, read.Frame00);
                Assert.Equal(written.GridColumns, read.GridColumns);
                Assert.Equal(new List<string>(written.DevObjPropRefDictionary.Keys), new List<string>(read.DevObjPropRefDictionary.Keys));
                foreach (var pair in written.DevObjPropRefDictionary) {
                    var dop = read.DevObjPropRefDictionary[pair.Key];
                    Assert.Equal(pair.Value.DeviceID.InstNum, dop.DeviceID.InstNum);
                    Assert.Equal(pair.Value.ObjectID, dop.ObjectID);
                    Assert.Equal(pair.Value.PropertyID, dop.PropertyID);
                }
            } finally {
                File.Delete(file);
            }
        }

        [Fact]
        public void MissingRequiredTableIsReportedAndTheReadFails() {
            // MainForm reads its tables next to the assembly that runs (the runner's copy).
            string built = Path.GetDirectoryName(new System.Uri(typeof(PrjInfo).Assembly.CodeBase).LocalPath);
            string running = Path.GetDirectoryName(typeof(PrjInfo).Assembly.Location);
            if (running != built) {
                foreach (string table in Directory.GetFiles(built, "*.txt"))
                    File.Copy(table, Path.Combine(running, Path.GetFileName(table)), true);
            }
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
