/*
 * Defines a contract that exposes, as one read/write boolean per BACnet service, which services a
 * device supports, letting callers set or test each service by name rather than by bit position.
 */
namespace Lannonex.Data
{
    /// <summary>
    /// Every flag is set and read on its own, so implementations can copy them one by one to or
    /// from a service list; any mix, none or all, may be true.
    /// </summary>
    public interface ILannonexServicesBits
    {
        bool IsAcknowledgeAlarmSupported { get; set; }

        /// <summary>
        /// Confirmed and unconfirmed forms of the same service are separate flags, so setting
        /// IsConfCOVNotificationSupported says nothing about IsUnconfCOVNotificationSupported; the
        /// same holds for event notification, private transfer, text message and audit
        /// notification.
        /// </summary>
        bool IsConfCOVNotificationSupported { get; set; }

        bool IsConfEventNotificationSupported { get; set; }

        bool IsGetAlarmSummarySupported { get; set; }

        bool IsGetEnrollmentSummarySupported { get; set; }

        bool IsSubscribeCOVSupported { get; set; }

        bool IsAtomicReadFileSupported { get; set; }

        bool IsAtomicWriteFileSupported { get; set; }

        bool IsAddListElementSupported { get; set; }

        bool IsRemoveListElementSupported { get; set; }

        bool IsCreateObjectSupported { get; set; }

        bool IsDeleteObjectSupported { get; set; }

        bool IsReadPropertySupported { get; set; }

        bool IsReadPropertyConditionalSupported { get; set; }

        bool IsReadPropertyMultipleSupported { get; set; }

        bool IsWritePropertySupported { get; set; }

        bool IsWritePropertyMultipleSupported { get; set; }

        bool IsDeviceCommControlSupported { get; set; }

        bool IsConfPrivateTransferSupported { get; set; }

        bool IsConfTextMessageSupported { get; set; }

        bool IsReinitializeDeviceSupported { get; set; }

        bool IsVTOpenSupported { get; set; }

        bool IsVTCloseSupported { get; set; }

        bool IsVTDataSupported { get; set; }

        bool IsAuthenticateSupported { get; set; }

        bool IsRequestKeySupported { get; set; }

        bool IsIAmSupported { get; set; }

        bool IsIHaveSupported { get; set; }

        bool IsUnconfCOVNotificationSupported { get; set; }

        bool IsUnconfEventNotificationSupported { get; set; }

        bool IsUnconfPrivateTransferSupported { get; set; }

        bool IsUnconfTextMessageSupported { get; set; }

        bool IsTimeSynchronizationSupported { get; set; }

        bool IsWhoHasSupported { get; set; }

        bool IsWhoIsSupported { get; set; }

        bool IsReadRangeSupported { get; set; }

        bool IsUTCTimeSynchronizationSupported { get; set; }

        bool IsLifeSafetyOperationSupported { get; set; }

        bool IsSubscribeCOVPropertySupported { get; set; }

        bool IsGetEventInformationSupported { get; set; }

        bool IsWriteGroupSupported { get; set; }

        /// <summary>
        /// The Multiple variants of COV subscription and notification are independent of their
        /// single-property counterparts and must be set on their own.
        /// </summary>
        bool IsSubscribeCOVPropertyMultipleSupported { get; set; }

        bool IsConfCOVNotificationMultipleSupported { get; set; }

        bool IsUnconfCOVNotificationMultipleSupported { get; set; }

        bool IsConfAuditNotificationSupported { get; set; }

        bool IsAuditLogQuerySupported { get; set; }

        bool IsUnconfAuditNotificationSupported { get; set; }

        bool IsWhoAmISupported { get; set; }

        bool IsYouAreSupported { get; set; }
    }
}
