/*
 * Exposes a single untyped call that takes a request object and returns an object result.
 */
using ALROREN.Services;

namespace ALROREN.Services {
    public interface ISimpleMsgAdapter {
        object InvokeTransfer(object request);
    }
}
