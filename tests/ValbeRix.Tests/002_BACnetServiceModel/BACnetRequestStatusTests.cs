using BACnet.ServiceModel.Requests;
using BACnet.Types;
using Xunit;

namespace ValbeRix.Tests.Part002 {
    /// <summary>
    /// A confirmed request whose call the stack accepts stays pending until its completion arrives,
    /// and a completion with the stack's success status reads as Succeeded (what every job checks in
    /// its Completed handler); a call the stack refuses completes at once as failed.
    /// </summary>
    public class BACnetRequestStatusTests {
        /// <summary>
        /// Does what each request's Invoke and completion procedure do around the native call.
        /// </summary>
        private sealed class NativeCallRequest : BACnetRequest {
            public BACnetStatus CallStatus;

            public override BACnetServicesBits ServiceType => BACnetServicesBits.SERVICE_CONFIRMED_READ_PROP;

            public override void Invoke() {
                setPendingState();
                verifyCallStatus(CallStatus);
            }

            public void Complete(BACnetStatus status) {
                RetrieveRequestFromTransactionHandle(TransactionHandle).OnCompleted(status);
            }
        }

        [Fact]
        public void AcceptedCallStaysPendingAndSucceedsOnItsCompletion() {
            using (var accepted = new NativeCallRequest { CallStatus = BACnetStatus.Success })
            using (var refused = new NativeCallRequest { CallStatus = BACnetStatus.TimeoutStatus }) {
                int completions = 0;
                accepted.Completed += sender => completions++;
                accepted.Invoke();
                Assert.True(accepted.IsPending);
                Assert.Equal(0, completions);
                accepted.Complete(BACnetStatus.Success);
                Assert.Equal(1, completions);
                Assert.True(accepted.Succeeded);
                Assert.False(accepted.IsPending);

                refused.Invoke();
                Assert.False(refused.IsPending);
                Assert.True(refused.Failed);
                Assert.True(refused.IsStatusTimeout);
            }
        }
    }
}
