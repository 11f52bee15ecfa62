/*
 * Holds integer trace IDs in blocks of hundreds: general conditions from 1300, service errors from
 * 1400, request completions from 1500, and received hooks plus file completions from 1600. Within
 * a block each ID is the previous one plus one, so inserting or reordering an entry shifts every
 * ID after it.
 */
namespace BACnet.ServiceModel {
    internal sealed class BACnetTraceID {
        public const int IdNotImplementedException = 1300;
        public const int IdBACstacException = 1301;
        public const int IdServiceNotSupported = 1302;
        public const int IdAutoFallback = 1303;

        /// <summary>
        /// Chained from 1400 up to IdGetEventInformationError at 1407.
        /// </summary>
        public const int IdSubscribeCOVError = 1400;
        public const int IdSubscribeCOVPropertyError = IdSubscribeCOVError + 1;
        public const int IdReadPropError = IdSubscribeCOVPropertyError + 1;
        public const int IdReadPropMultipleError = IdReadPropError + 1;
        public const int IdWritePropError = IdReadPropMultipleError + 1;
        public const int IdAddListElementError = IdWritePropError + 1;
        public const int IdRemoveListElementError = IdAddListElementError + 1;
        public const int IdGetEventInformationError = IdRemoveListElementError + 1;

        /// <summary>
        /// Chained from 1500 up to IdSubscribeCOVPropMultipleCompletion at 1518;
        /// IdReadRangeCompletion works out to 1510.
        /// </summary>
        public const int IdReadPropCompletion = 1500;
        public const int IdReadPropMultipleCompletion = IdReadPropCompletion + 1;
        public const int IdWritePropCompletion = IdReadPropMultipleCompletion + 1;
        public const int IdChangeListCompletion = IdWritePropCompletion + 1;
        public const int IdGetEventInfoCompletion = IdChangeListCompletion + 1;
        public const int IdAckAlarmCompletion = IdGetEventInfoCompletion + 1;
        public const int IdSubscribeCOVCompletion = IdAckAlarmCompletion + 1;
        public const int IdSubscribeCOVPropCompletion = IdSubscribeCOVCompletion + 1;
        public const int IdGetAlarmSummaryCompletion = IdSubscribeCOVPropCompletion + 1;
        public const int IdGetEnrlSummaryCompletion = IdGetAlarmSummaryCompletion + 1;
        public const int IdReadRangeCompletion = IdGetEnrlSummaryCompletion + 1;
        public const int IdWritePropMultipleCompletion = IdReadRangeCompletion + 1;
        public const int IdContentToValueConversionFailure = IdWritePropMultipleCompletion + 1;
        public const int IdContentToValueConversionException = IdContentToValueConversionFailure + 1;
        public const int IdDeviceCommControlCompletion = IdContentToValueConversionException + 1;
        public const int IdReinitDeviceCompletion = IdDeviceCommControlCompletion + 1;
        public const int IdCreateObjectCompletion = IdReinitDeviceCompletion + 1;
        public const int IdDeleteObjectCompletion = IdCreateObjectCompletion + 1;
        public const int IdSubscribeCOVPropMultipleCompletion = IdDeleteObjectCompletion + 1;

        public const int IdHookWhoIs = 1600;
        public const int IdHookIAm = IdHookWhoIs + 1;
        public const int IdHookCOVNotification = IdHookIAm + 1;
        public const int IdHookEventNotification = IdHookCOVNotification + 1;
        public const int IdHookIHave = IdHookEventNotification + 1;
        public const int IdHookWhoHas = IdHookIHave + 1;
        /// <summary>
        /// The file completions sit inside the hook block at 1606 and 1607, so the hook IDs after
        /// them start at 1608.
        /// </summary>
        public const int IdReadFileCompletion = IdHookWhoHas + 1;
        public const int IdWriteFileCompletion = IdReadFileCompletion + 1;
        public const int IdHookNetworkEvent = IdWriteFileCompletion + 1;
        public const int IdHookCreateObject = IdHookNetworkEvent + 1;
        public const int IdHookDeleteObject = IdHookCreateObject + 1;
        public const int IdHookCOVMultipleNotification = IdHookDeleteObject + 1;
    }
}
