using System;
using System.Collections.Generic;
using System.Threading;
using BACnet.Access;
using BACnet.ServiceModel;
using BACnet.ServiceModel.Requests;
using BACnet.Types;
using Lannonex.Data;
using Xunit;

namespace ValbeRix.Tests.NativeStack {
    /// <summary>
    /// The client session on the native BACnet stack (stubs/bacstack) as the program opens it: a local
    /// device template, StartClient, then Who-Is; the I-Am answers are the devices of the stack's
    /// devices.txt.
    /// </summary>
    public sealed class NativeStackSession : IDisposable {
        public readonly Dictionary<int, BACnetAddress> Devices = new Dictionary<int, BACnetAddress>();
        public readonly Dictionary<int, int> Vendors = new Dictionary<int, int>();
        private readonly ManualResetEvent bothAnswered = new ManualResetEvent(false);

        public NativeStackSession() {
            var properties = new BACnetArray<BACnetPropertyInstance>(BACnetPropertyInstance.StructSize, 2, true);
            properties.Items[0].Init(BACnetPropertyID.ObjectIdentifier, BACnetAccess.Read, new BACnetPropContents(new BACnetObjectID(BACnetObjectType.OBJECT_DEVICE, 99998)));
            properties.Items[1].Init(BACnetPropertyID.ObjectName, BACnetAccess.Read, new BACnetPropContents(new BACnetString("ValbeRix", BACnetStringType.UTF8)));
            var objects = new BACnetArray<BACnetTemplateObject>(BACnetTemplateObject.StructSize, 1, true);
            objects.Items[0].Init(properties);
            // The program starts the session on its UI thread, whose context the request handler
            // posts to.
            SynchronizationContext.SetSynchronizationContext(new SynchronizationContext());
            BACnetSession.StartClient("ValbeRixTests", 99998, new BACnetTemplateDevice(99998, new BACnetAddress(), 1, objects));

            BACnetSession.IAm += (sender, e) => {
                lock (Devices) {
                    Devices[e.Context.Info.DeviceNumber] = new BACnetAddress(e.Context.Source);
                    Vendors[e.Context.Info.VendorID] = e.Context.Info.DeviceNumber;
                    if (Devices.Count == 2)
                        bothAnswered.Set();
                }
            };
            Execute(new BACnetWhoIsRequest());
            bothAnswered.WaitOne(5000);
        }

        public static T Execute<T>(T request) where T : BACnetRequest {
            var run = request.ExecuteAsync();
            Assert.True(run.Wait(5000), "the stack completes the request");
            return request;
        }

        public void Dispose() {
            BACnetSession.Close();
        }
    }

    public class NativeStackTests : IClassFixture<NativeStackSession> {
        private readonly NativeStackSession session;

        public NativeStackTests(NativeStackSession session) {
            this.session = session;
        }

        private List<LannonexPropValue> read(BACnetObjectID objectID, params BACnetPropertyID[] properties) {
            using (var request = new BACnetReadPropertyMultipleRequest(session.Devices[1001], 1, properties.Length, 0, 0)) {
                foreach (var property in properties)
                    request.AddReadItem(objectID, property, -1, 0);
                NativeStackSession.Execute(request);
                Assert.True(request.Succeeded);
                return request.ReadResultLists[0].ToLannonexPropValueList();
            }
        }

        [Fact]
        public void WhoIsFindsTheDevicesOfTheDataFile() {
            Assert.Equal(new[] { 1001, 2002 }, new SortedSet<int>(session.Devices.Keys));
            Assert.Equal(1001, session.Vendors[260]);
            Assert.Equal("127.0.0.1:47809", session.Devices[1001].ToLannonexAddress().ToString());
        }

        [Fact]
        public void ReadPropertyMultipleReturnsTheValuesOfTheDataFile() {
            var values = read(new BACnetObjectID(BACnetObjectType.OBJECT_ANALOG_INPUT, 2), BACnetPropertyID.ObjectName, BACnetPropertyID.PresentValue);
            Assert.Equal("Supply water temperature", values[0].Value.ToString());
            Assert.Equal(71.25f, ((LannonexReal)values[1].Value).Value);
        }

        [Fact]
        public void WritePropertyCommandsThePresentValueAtItsPriority() {
            var av1 = new BACnetObjectID(BACnetObjectType.OBJECT_ANALOG_VALUE, 1);
            using (var request = new BACnetWritePropertyRequest(session.Devices[1001], av1, BACnetPropertyID.PresentValue, new BACnetPropContents(BACnetDataType.BACDT_REAL, 55.5))) {
                request.Info.Priority = 8;
                Assert.True(NativeStackSession.Execute(request).Succeeded);
            }
            var values = read(av1, BACnetPropertyID.PresentValue, BACnetPropertyID.PriorityArray);
            Assert.Equal(55.5f, ((LannonexReal)values[0].Value).Value);
            Assert.Equal("55.5", ((LannonexArray<LannonexPriorityValue>)values[1].Value).Items[7].ToString());
        }

        [Fact]
        public void AnUnknownObjectComesBackAsTheBACnetError() {
            var ai99 = new BACnetObjectID(BACnetObjectType.OBJECT_ANALOG_INPUT, 99);
            var error = (LannonexErrorType)read(ai99, BACnetPropertyID.PresentValue)[0].Value;
            Assert.Equal(BACnetErrorClass.Object, error.ErrorClass);
            Assert.Equal(BACnetErrorCode.UNKNOWN_OBJECT, error.ErrorCode);

            using (var request = new BACnetWritePropertyRequest(session.Devices[1001], ai99, BACnetPropertyID.PresentValue, new BACnetPropContents(BACnetDataType.BACDT_REAL, 1.0))) {
                NativeStackSession.Execute(request);
                Assert.Equal(BACnetStatus.ErrorStatus, request.Status);
                Assert.Equal(BACnetErrorCode.UNKNOWN_OBJECT, request.Error.ErrorCode);
            }
        }
    }
}
