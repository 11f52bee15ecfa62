/*
 * Declares seven Inc/Reset method pairs, one each for kinds of COV, event-notification and
 * property-read traffic, and each Reset returns an int. Implementations hold the counts, because
 * the interface keeps no state.
 */
namespace BACnet.ServiceModel
{
    public interface IBACnetStatistics
    {
        void IncCOVNotifications();
        int ResetCOVNotifications();
        void IncCOVMultipleNotifications();
        int ResetCOVMultipleNotifications();
        void IncCOVConfirmations();
        int ResetCOVConfirmations();
        void IncCOVMultipleConfirmations();
        int ResetCOVMultipleConfirmations();
        void IncEventNotifications();
        int ResetEventNotifications();
        void IncReadProperties();
        int ResetReadProperties();
        void IncReadPropertyMultiples();
        int ResetReadPropertyMultiples();
    }
}
