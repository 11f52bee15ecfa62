/*
 * How a log collects records: Polled, COV or Triggered, numbered 0 to 2.
 */
namespace BACnet.Types
{
    public enum BACnetLoggingType
    {
        Polled = 0,
        COV = 1,
        Triggered = 2
    }
}
