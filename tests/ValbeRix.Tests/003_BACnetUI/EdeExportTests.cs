using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using Xunit;

namespace ValbeRix.Tests.BACnetUI
{
    public class EdeExportTests
    {
        private static readonly Assembly ui = typeof(BACnet.UI.ScanFilter).Assembly;

        private static object create(string typeName, string path)
        {
            return Activator.CreateInstance(ui.GetType("BACnet.UI." + typeName), path);
        }

        private static void call(object writer, string method, params object[] args)
        {
            writer.GetType().GetMethod(method).Invoke(writer, args);
        }

        /// <summary>
        /// The calls the Create EDE job makes (BACnetObjectWizardForm.createEdeFiles): the headers,
        /// for one device its device object and two process objects, a state text set on first
        /// sight, then the object types and units collected over all devices.
        /// </summary>
        [Fact]
        public void EdeFilesHoldTheHeaderAndOneRowPerObject()
        {
            string basePath = Path.Combine(Path.GetTempPath(), "ede_" + Guid.NewGuid().ToString("N"));
            object edeCsv = create("EdeExportEDECSVFileWriter", basePath + "_EDE.csv");
            object stCsv = create("EdeExportStateTextsCSVFileWriter", basePath + "_StateTexts.csv");
            object unitCsv = create("EdeExportUnitsCSVFileWriter", basePath + "_Units.csv");
            object objTypeCsv = create("EdeExportObjectTypesCSVFileWriter", basePath + "_ObjTypes.csv");
            try
            {
                call(edeCsv, "WriteHeader", "Plant", "3", "13.12.2026 10:00:00", "Tester");
                call(stCsv, "WriteHeader");
                call(unitCsv, "WriteHeader");
                call(objTypeCsv, "WriteHeader");

                call(edeCsv, "WriteDataColumn", "Dev1001", "1001", "Dev1001", "8", "1001", "Boiler house", "",
                     "", "", "", "", "", "", "", "", "", "");
                call(edeCsv, "WriteDataColumn", "Setpoint", "1001", "Setpoint", "2", "1", "Flow setpoint", "",
                     "21.5", "0", "100", "Y", "", "30", "10", "", "62", "5");
                call(stCsv, "WriteDataColumn", 1, new List<string> { "Off", "On" });
                call(edeCsv, "WriteDataColumn", "Pump", "1001", "Pump", "3", "7", "Pump running", "",
                     "", "", "", "N", "", "", "", "1", "", "");
                call(objTypeCsv, "WriteDataColumn", 2, "Analog Value");
                call(objTypeCsv, "WriteDataColumn", 3, "Binary Input");
                call(objTypeCsv, "WriteDataColumn", 8, "Device");
                call(unitCsv, "WriteDataColumn", 62, "degrees-Celsius");
            }
            finally
            {
                call(unitCsv, "Close");
                call(objTypeCsv, "Close");
                call(stCsv, "Close");
                call(edeCsv, "Close");
            }

            string[] ede = File.ReadAllLines(basePath + "_EDE.csv", Encoding.Default);
            Assert.Equal(new[]
            {
                "# Engineering-Data-Exchange - B.I.G.-EU;;;;;;;;;;;;;;;;",
                "PROJECT_NAME;Plant;;;;;;;;;;;;;;;",
                "VERSION_OF_REFERENCEFILE;3;;;;;;;;;;;;;;;",
                "TIMESTAMP_OF_LAST_CHANGE;13.12.2026 10:00:00;;;;;;;;;;;;;;;",
                "AUTHOR_OF_LAST_CHANGE;Tester;;;;;;;;;;;;;;;",
                "VERSION_OF_LAYOUT;2.3;;;;;;;;;;;;;;;",
                "#mandatory;mandatory;mandatory;mandatory;mandatory;optional;optional;optional;optional;optional;optional;optional;optional;optional;optional;optional;optional",
                "# keyname;device obj.-instance;object-name;object-type;object-instance;description;present-value-default;min-present-value;max-present-value;settable;supports COV;hi-limit;low-limit;state-text-reference;unit-code;vendor-specific-address;notification-class",
                "Dev1001;1001;Dev1001;8;1001;Boiler house;;;;;;;;;;;",
                "Setpoint;1001;Setpoint;2;1;Flow setpoint;21.5;0;100;Y;;30;10;;62;;5",
                "Pump;1001;Pump;3;7;Pump running;;;;N;;;;1;;;",
            }, ede);

            string[] stateTexts = File.ReadAllLines(basePath + "_StateTexts.csv", Encoding.Default);
            Assert.Equal("1;Off;On;;;;;", stateTexts[stateTexts.Length - 1]);
            string[] objTypes = File.ReadAllLines(basePath + "_ObjTypes.csv", Encoding.Default);
            Assert.Equal(new[] { "2;Analog Value;;;;;;", "3;Binary Input;;;;;;", "8;Device;;;;;;" },
                         new[] { objTypes[objTypes.Length - 3], objTypes[objTypes.Length - 2], objTypes[objTypes.Length - 1] });
            string[] units = File.ReadAllLines(basePath + "_Units.csv", Encoding.Default);
            Assert.Equal("62;degrees-Celsius", units[units.Length - 1]);

            foreach (string suffix in new[] { "_EDE.csv", "_StateTexts.csv", "_Units.csv", "_ObjTypes.csv" })
                File.Delete(basePath + suffix);
        }
    }
}
