/*
 * Round-trips two scan filters through an XML file with the UI assembly's writer and reader,
 * reaching every filter type, property and method by reflection. The helper filter builds each
 * Filter and get reads a property back. The test writes with the active flag true, reads into a
 * fresh list with the flag false, then checks that flag, both filters' ranges and both id sets.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Xunit;

namespace ValbeRix.Tests.BACnetUI
{
    public class ScanFilterXmlTests
    {
        private static readonly Assembly ui = typeof(BACnet.UI.ScanFilter).Assembly;

        /// <summary>
        /// Null vendorIds leaves VendorIdHashSet as the new Filter holds it; device ids go into the
        /// set the getter returns, so deviceIds must not be null.
        /// </summary>
        private static object filter(string name, int? from, int? to, int[] vendorIds, int[] deviceIds)
        {
            Type filterType = ui.GetType("BACnet.UI.Filter");
            object f = Activator.CreateInstance(filterType);
            filterType.GetProperty("Name").SetValue(f, name);
            filterType.GetProperty("DeviceIdFrom").SetValue(f, from);
            filterType.GetProperty("DeviceIdTo").SetValue(f, to);
            if (vendorIds != null)
                filterType.GetProperty("VendorIdHashSet").SetValue(f, new HashSet<int>(vendorIds));
            foreach (int id in deviceIds)
                ((HashSet<int>)filterType.GetProperty("DeviceIdHashSet").GetValue(f)).Add(id);
            return f;
        }

        private static object get(object f, string property)
        {
            return f.GetType().GetProperty(property).GetValue(f);
        }

        /// <summary>
        /// The wizard saves its filter list with XmlFilterWriter and loads it with XmlFilterReader:
        /// the active flag, each filter's device instance range, vendors and devices come back.
        /// </summary>
        [Fact]
        public void FiltersComeBackFromTheirXmlFile()
        {
            Type filterType = ui.GetType("BACnet.UI.Filter");
            var filters = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(filterType));
            filters.Add(filter("North", 100, 199, new[] { 7, 3 }, new[] { 150, 120 }));
            filters.Add(filter("South", null, null, null, new[] { 5 }));
            // A unique temp name keeps parallel runs from sharing a file.
            string path = Path.Combine(Path.GetTempPath(), "filter_" + Guid.NewGuid().ToString("N") + ".xml");

            object writer = Activator.CreateInstance(ui.GetType("BACnet.UI.XmlFilterWriter"));
            writer.GetType().GetMethod("WriteXmlFile").Invoke(writer, new object[] { path, true, filters });
            var readBack = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(filterType));
            object reader = Activator.CreateInstance(ui.GetType("BACnet.UI.XmlFilterReader"));
            // ReadXmlFile's second argument is read back from args[1] after Invoke, so it starts
            // false to show that the reader set it.
            object[] args = { path, false, readBack };
            reader.GetType().GetMethod("ReadXmlFile").Invoke(reader, args);
            // The file is removed before the asserts so a failing check leaves no file behind.
            File.Delete(path);

            Assert.True((bool)args[1]);
            Assert.Equal(2, readBack.Count);
            object north = readBack[0], south = readBack[1];
            Assert.Equal("North", get(north, "Name"));
            Assert.Equal(100, get(north, "DeviceIdFrom"));
            Assert.Equal(199, get(north, "DeviceIdTo"));
            // Hash sets have no set order, so ids are sorted: vendors written as 7, 3 are compared
            // as 3, 7.
            Assert.Equal(new[] { 3, 7 }, ((HashSet<int>)get(north, "VendorIdHashSet")).OrderBy(i => i));
            Assert.Equal(new[] { 120, 150 }, ((HashSet<int>)get(north, "DeviceIdHashSet")).OrderBy(i => i));
            Assert.Equal("South", get(south, "Name"));
            Assert.Null(get(south, "DeviceIdFrom"));
            Assert.Null(get(south, "DeviceIdTo"));
            // South was built with null vendors and must read back with none.
            Assert.Null(get(south, "VendorIdHashSet"));
            Assert.Equal(new[] { 5 }, (HashSet<int>)get(south, "DeviceIdHashSet"));
        }
    }
}
