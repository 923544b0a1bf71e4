/*
 * Exception derived from ApplicationException, always built with a message and an inner exception,
 * plus the constructor that serialization needs to rebuild it.
 */
namespace Quest.Schema.Common.Facade.Interfaces.Exceptions
{
    using System;
    using System.Runtime.Serialization;

    [Serializable]
    public class BCPException : ApplicationException
    {
        public BCPException(string message, Exception inner) : base(message, inner)
        {
        }

        public BCPException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
