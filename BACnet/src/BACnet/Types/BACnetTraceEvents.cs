namespace BACnet.Types
{
    /// <summary>
    /// Trace event ids written when a request completion handler fails; they start at 100, above the
    /// BACnetErrorEvents ids.
    /// </summary>
    public enum BACnetTraceEvents
    {
        BACNET_TE_READ_PROP_COMPLETION_ERR = 100,
        BACNET_TE_CREATE_OBJ_COMPLETION_ERR = 101,
        BACNET_TE_DELETE_OBJ_COMPLETION_ERR = 102,
        BACNET_TE_DEV_COM_COMPLETION_ERR = 103,
        BACNET_TE_GET_ALARM_SUMMARY_COMPLETION_ERR = 104,
        BACNET_TE_GET_ENROLLMENT_SUMMARY_COMPLETION_ERR = 105,
        BACNET_TE_GET_EVENT_INFO_COMPLETION_ERR = 106
    }
}
