/*
 * Carries a native error code along with the exception message, and turns that code into readable
 * text through Kernel32.SystemErrorAsString on request.
 */
using System;
using ConstructionDataManager.Interop;

namespace ConstructionDataManager.SerialPorts
{
    public class SerialStreamException : Exception
    {
        private int lastError;

        public SerialStreamException(int lastError, string message) : base(message)
        {
            this.lastError = lastError;
        }

        public SerialStreamException(int lastError, string message, Exception innerException) : base (message, innerException)
        {
            this.lastError = lastError;
        }

        public int LastError
        {
            get { return this.lastError; }
        }

        public string LastErrorAsString
        {
            // The text is looked up on each read, not stored with the exception.
            get { return Kernel32.SystemErrorAsString(lastError); }
        }
    }
}
