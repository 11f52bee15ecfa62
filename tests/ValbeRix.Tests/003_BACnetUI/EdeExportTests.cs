using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using BACnet.Types;
using BACnet.UI;
using Lannonex.Data;
using Xunit;

namespace ValbeRix.Tests.BACnetUI
{
    public class EdeExportTests
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>
        /// Stores a property value on a wizard object as its read completion does.
        /// </summary>
        private static void set(BACnetObjectWizardForm.BACnetObject obj, BACnetPropertyID id, LannonexType value)
        {
            Type propType = typeof(BACnetObjectWizardForm).GetNestedType("BACnetProperty", BindingFlags.NonPublic);
            object list = typeof(BACnetObjectWizardForm.BACnetObject).GetProperty("PropertyList", Any).GetValue(obj);
            list.GetType().GetMethod("Add", new[] { propType, typeof(bool) })
                .Invoke(list, new[] { Activator.CreateInstance(propType, id, value), (object)false });
        }

        /// <summary>
        /// The Create EDE job (BACnetObjectWizardForm.createEdeFiles, reached from the wizard's
        /// Finish): one device with its device object, an analog value and a binary input in, the
        /// EDE, state texts, units and object types files out.
        /// </summary>
        [Fact]
        public void EdeFilesHoldOneRowPerObjectOfTheDevices()
        {
            string dir = Path.Combine(Path.GetTempPath(), "ede_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            var wizard = new BACnetObjectWizardForm("Plant", "Tester", BACnetObjectWizardForm.Mode.Ede,
                new List<BACnetObjectWizardForm.BACnetVendor>(), null, false, false, null, 5, false,
                Path.Combine(dir, "filter.xml"), null, 20);
            wizard.Controls.Find("textBoxPath", true)[0].Text = dir;
            wizard.Controls.Find("textBoxFileName", true)[0].Text = "plant";
            wizard.Controls.Find("textBoxProjectName", true)[0].Text = "Plant";
            wizard.Controls.Find("textBoxVersionOfReferenceFile", true)[0].Text = "3";
            wizard.Controls.Find("textBoxAuthorOfLastChange", true)[0].Text = "Tester";
            foreach (string box in new[] { "checkBoxStateTextsCsv", "checkBoxUnitsCsv", "checkBoxObjectTypesCsv" })
                ((CheckBox)wizard.Controls.Find(box, true)[0]).Checked = true;

            var device = new BACnetObjectWizardForm.BACnetDevice(1001, new LannonexAddress(0, new byte[] { 127, 0, 0, 1, 0xBA, 0xC1 }),
                                                                 260, 1476, false, wizard);
            var deviceObject = new BACnetObjectWizardForm.BACnetDeviceObject(new LannonexObjectIdentifier(BACnetObjectType.OBJECT_DEVICE, 1001), BACnetObjectWizardForm.Mode.Ede);
            set(deviceObject, BACnetPropertyID.OBJECT_NAME, new LannonexCharString("Boiler"));
            set(deviceObject, BACnetPropertyID.DESCRIPTION, new LannonexCharString("Boiler house"));
            var setpoint = new BACnetObjectWizardForm.BACnetProcessObject(new LannonexObjectIdentifier(BACnetObjectType.OBJECT_ANALOG_VALUE, 1), BACnetObjectWizardForm.Mode.Ede);
            set(setpoint, BACnetPropertyID.OBJECT_NAME, new LannonexCharString("Setpoint"));
            set(setpoint, BACnetPropertyID.RELINQUISH_DEFAULT, new LannonexReal(21.5f));
            set(setpoint, BACnetPropertyID.UNITS, new LannonexEnumerated(62, typeof(BACnetUnits)));
            set(setpoint, BACnetPropertyID.NOTIFICATION_CLASS, new LannonexUnsigned(5));
            var pump = new BACnetObjectWizardForm.BACnetProcessObject(new LannonexObjectIdentifier(BACnetObjectType.OBJECT_BINARY_INPUT, 7), BACnetObjectWizardForm.Mode.Ede);
            set(pump, BACnetPropertyID.OBJECT_NAME, new LannonexCharString("Pump"));
            set(pump, BACnetPropertyID.INACTIVE_TEXT, new LannonexCharString("Off"));
            set(pump, BACnetPropertyID.ACTIVE_TEXT, new LannonexCharString("On"));
            device.BACnetObjectList.AddRange(new BACnetObjectWizardForm.BACnetObject[] { deviceObject, setpoint, pump });

            // The job ends with a message box; it is closed as soon as it shows.
            var closer = new Timer { Interval = 100 };
            closer.Tick += (sender, e) => { foreach (Form form in Application.OpenForms.Cast<Form>().ToList()) form.Close(); };
            closer.Start();
            typeof(BACnetObjectWizardForm).GetMethod("createEdeFiles", Any)
                .Invoke(wizard, new object[] { new List<BACnetObjectWizardForm.BACnetDevice> { device } });
            closer.Stop();
            wizard.Dispose();

            string[] ede = File.ReadAllLines(Path.Combine(dir, "plant_EDE.csv"), Encoding.Default);
            Assert.Equal(new[]
            {
                "PROJECT_NAME;Plant;;;;;;;;;;;;;;;",
                "VERSION_OF_REFERENCEFILE;3;;;;;;;;;;;;;;;",
            }, ede.Skip(1).Take(2));
            Assert.Equal("AUTHOR_OF_LAST_CHANGE;Tester;;;;;;;;;;;;;;;", ede[4]);
            Assert.Equal(new[]
            {
                "Boiler;1001;Boiler;8;1001;Boiler house;;;;;;;;;;;",
                "Setpoint;1001;Setpoint;2;1;;21.5;;;Y;;;;;62;;5",
                "Pump;1001;Pump;3;7;;;;;N;;;;1;;;",
            }, ede.Skip(8));
            Assert.Equal("1;Off;On;;;;;", File.ReadAllLines(Path.Combine(dir, "plant_StateTexts.csv"), Encoding.Default).Last());
            Assert.Equal(new[] { "2;Analog value;;;;;;", "3;Binary input;;;;;;", "8;Device;;;;;;" },
                         File.ReadAllLines(Path.Combine(dir, "plant_ObjTypes.csv"), Encoding.Default).Skip(2));
            Assert.StartsWith("62;", File.ReadAllLines(Path.Combine(dir, "plant_Units.csv"), Encoding.Default).Last());
            Directory.Delete(dir, true);
        }
    }
}
