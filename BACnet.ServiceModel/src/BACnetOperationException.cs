/*
 * Wraps a status code returned by the native BACnet API in an exception, so a failed call surfaces
 * as a .NET exception whose Status stays readable and whose Message names the code.
 */
using System;
using System.Linq;
using System.Text;

namespace BACnet.ServiceModel
{
    public class BACnetOperationException : Exception
    {
        Types.BACnetStatus status;

        public BACnetOperationException(string message, Types.BACnetStatus status)
           : base(message)
        {
            this.status = status;
        }

        public BACnetOperationException(int traceId, Types.BACnetStatus status)
           : this(status)
        {
            this.status = status;
        }

        public BACnetOperationException(Types.BACnetStatus status)
        {
            this.status = status;
        }

        public Types.BACnetStatus Status
        {
            get
            {
                return status;
            }
        }

        public override string Message
        {
            get
            {
                StringBuilder builder = new StringBuilder();
                if(!string.IsNullOrEmpty(base.Message))
                {
                    builder.Append(base.Message);
                    builder.Append(", ");
                }
                // The status is written both as its integer value and as its enum name after any
                // base message, giving for example "failed to store ..., BACnet Status 3: 'NAME'".
                builder.AppendFormat("BACnet Status {0}: '{1}'", (int)this.status, this.status.ToString());
                return builder.ToString();
            }
        }
    }
}
