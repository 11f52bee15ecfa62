using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using BACnet.Types;
using Lannonex.Data;
using Xunit;

namespace ValbeRix.Tests.ValbeRix
{
    public class HistorySnapshotTests
    {
        private static T field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        /// <summary>Shows the dialog modally and lets <paramref name="act"/> work it once it is up.</summary>
        private static void runDialog(Form form, Action act)
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) => { timer.Stop(); act(); };
            timer.Start();
            form.ShowDialog();
            timer.Dispose();
        }

        [Fact]
        public void SnapshotSavedByHistSaveFormIsReadBackByHistLoadForm()
        {
            string dir = Path.Combine(Path.GetTempPath(), "ValbeRixHist_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                var device = new BACnetDevice("Boiler plant controller", "", 1001, new LannonexAddress(0, new byte[] { 127, 0, 0, 1, 0xBA, 0xC1 }), null, null, BACnetStringType.CharacterString, 1476);
                device.BACnetDeviceObject = new BACnetDeviceObject(new LannonexObjectIdentifier(BACnetObjectType.OBJECT_DEVICE, 1001), device);
                var timeStamp = new DateTime(2024, 3, 5, 9, 15, 2);

                using (var save = new HistSaveForm(Path.Combine(dir, "ValbeRix_20240305_091502.bth"), timeStamp, new BACnet.UI.ScanFilter(), new List<BACnetDevice> { device }))
                {
                    runDialog(save, () =>
                    {
                        field<TextBox>(save, "textBoxComment").Text = "before the retrofit";
                        save.DialogResult = DialogResult.OK;
                    });
                }

                HistData histData = null;
                using (var load = new HistLoadForm(dir))
                {
                    runDialog(load, () =>
                    {
                        field<TenTec.Windows.iGridLib.iGrid>(load, "extGrid").Rows[0].Selected = true;
                        load.DialogResult = DialogResult.OK;
                    });
                    Assert.True(load.GetHistData(out histData));
                }

                Assert.Equal(timeStamp, histData.TimeStamp);
                Assert.Equal("before the retrofit", histData.Comment);
                Assert.Single(histData.DeviceList);
                Assert.Equal(1001, histData.DeviceList[0].InstNum);
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}
