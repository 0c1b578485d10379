using System;

namespace VDNMgr.Model
{
    /// <summary>
    /// A failure to reach the device control or to understand its reply.
    /// </summary>
    public class CommunicationException : Exception
    {
        public CommunicationException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
