/*
 * Notification kinds: Alarm is 0, Event is 1 and AckNotification is 2.
 */
namespace BACnet.Types
{
    public enum BACnetNotifyType
    {
        Alarm = 0,
        Event = 1,
        AckNotification = 2
    }
}
