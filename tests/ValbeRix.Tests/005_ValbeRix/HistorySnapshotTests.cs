using System;
using System.Collections.Generic;
using System.IO;
using BACnet.Types;
using Lannonex.Data;
using Xunit;

namespace ValbeRix.Tests.Part005 {
    /// <summary>
    /// History: the snapshot HistSaveForm writes (HistData.Write) is what HistLoadForm reads back
    /// (HistData.ReadHeader for the list, HistData.Read for the comparison).
    /// </summary>
    public class HistorySnapshotTests {
        [Fact]
        public void SavedSnapshotIsLoadedBackWithDevicesAndObjects() {
            var services = new LannonexBitString(40);
            services.SetBit(12, true);
            var written = new HistData { TimeStamp = new DateTime(2026, 12, 13, 17, 0, 0), Comment = "before update" };
            written.ScanFilter.DevInstNumMin = 100;
            written.ScanFilter.DevInstNumMax = 2000;
            written.ScanFilter.VendorIdList = new List<int> { 7 };
            written.DeviceList = new List<HistDevice> { new HistDevice {
                InstNum = 1001, ObjName = "AHU 1", VendorIdentifier = 7, ApduTimeout = 3000, ServicesBits = services, Uuid = "u-1",
                MacAddress = new byte[] { 192, 168, 0, 10, 0xBA, 0xC0 },
                ObjectList = new List<HistObject> { new HistObject {
                    ObjType = BACnetObjectType.OBJECT_ANALOG_INPUT, InstNum = 3, ObjName = "Supply temp", PresentValue = "21.5", UnitId = 62,
                    HighLimitEnable = true, HighLimit = 30.0, NotificationClass = 4 } } } };

            string file = Path.GetTempFileName();
            try {
                HistData.Write(file, written);

                HistData header;
                HistData.ReadHeader(file, out header);
                Assert.Equal(written.TimeStamp, header.TimeStamp);
                Assert.Equal("before update", header.Comment);
                Assert.Equal(2000, header.ScanFilter.DevInstNumMax);
                Assert.Equal(new List<int> { 7 }, header.ScanFilter.VendorIdList);
                Assert.Null(header.DeviceList);

                HistData read;
                HistData.Read(file, out read);
                HistDevice device = Assert.Single(read.DeviceList);
                Assert.Equal(1001, device.InstNum);
                Assert.Equal("AHU 1", device.ObjName);
                Assert.Equal(3000u, device.ApduTimeout);
                Assert.Equal("u-1", device.Uuid);
                Assert.Equal(new byte[] { 192, 168, 0, 10, 0xBA, 0xC0 }, device.MacAddress);
                Assert.True(((LannonexBitString)device.ServicesBits)[12]);
                Assert.False(((LannonexBitString)device.ServicesBits)[11]);
                HistObject obj = Assert.Single(device.ObjectList);
                Assert.Equal(BACnetObjectType.OBJECT_ANALOG_INPUT, obj.ObjType);
                Assert.Equal("Supply temp", obj.ObjName);
                Assert.Equal("21.5", obj.PresentValue);
                Assert.Equal(62, obj.UnitId);
                Assert.True(obj.HighLimitEnable);
                Assert.Equal(30.0, obj.HighLimit);
                Assert.Equal(4u, obj.NotificationClass);
            } finally {
                File.Delete(file);
            }
        }
    }
}
