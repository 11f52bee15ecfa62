/*
 * Carries optional error details for event handlers, and a null value reports success.
 */
using System;
using BACnet.Access;

namespace ValbeRix
{
    public class LannonexHandlerCompletedEventArgs : EventArgs
    {
        public LannonexHandlerCompletedEventArgs(object errorDetails = null)
        {
            ErrorDetails = errorDetails;
        }

        public object ErrorDetails
        {
            get; set;
        }

        public bool Succeeded
        {
            get
            {
                // Any non-null object, even an empty string, counts as failure.
                return ErrorDetails == null;
            }
        }
    }
}
