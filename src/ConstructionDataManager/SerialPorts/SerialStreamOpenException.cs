/*
 * Adds no members of its own: both constructors pass the error code, message and optional inner
 * exception to SerialStreamException, so only the type sets it apart.
 */
using System;
using ConstructionDataManager.Interop;

namespace ConstructionDataManager.SerialPorts
{
    public class SerialStreamOpenException : SerialStreamException
    {
        public SerialStreamOpenException(int lastError, string message)
            : base(lastError, message)
        {
        }

        public SerialStreamOpenException(int lastError, string message, Exception innerException)
            : base(lastError, message, innerException)
        {
        }
    }
}
