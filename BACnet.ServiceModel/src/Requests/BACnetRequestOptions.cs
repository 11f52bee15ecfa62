/*
 * Bit flags for request options; combine with bitwise OR, with None as zero.
 */
using System;

namespace BACnet.ServiceModel.Requests
{
    [Flags]
    public enum BACnetRequestOptions
    {
        None = 0,
        SuppressErrorTracing = 1
    }
}
