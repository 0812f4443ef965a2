/*
 * Exception type that carries no message or data beyond its type.
 */
using System;

namespace RemoteScanning.Common
{
    public class NotSelectedStationAuditoriumExceptions : Exception
    {
        public NotSelectedStationAuditoriumExceptions()
        {
        }
    }
}
