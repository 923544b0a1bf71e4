using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Quest.Schema.Common.Facade.Interfaces.Exceptions;
using Xunit;

#pragma warning disable SYSLIB0050, SYSLIB0051

namespace Quest.Schema.Common.Facade.Interfaces.Tests
{
    public class KeyedExceptionsTests
    {
        [Fact]
        public void KeyedMultiExceptions_KeepTheirExceptionsThroughSerialization()
        {
            Dictionary<string, Exception> exceptions = new Dictionary<string, Exception>
            {
                { "DEV", new InvalidOperationException("Table is locked") },
                { "PROD", new TimeoutException("No answer") }
            };

            FacadeMultiException<string> facadeException = new FacadeMultiException<string>(exceptions);
            NamedMultiException<string> namedException = new NamedMultiException<string>(exceptions);

            Assert.Equal(exceptions, new FacadeMultiException<string>(Serialize(facadeException), new StreamingContext()).Exceptions);
            Assert.Equal(exceptions, new NamedMultiException<string>(Serialize(namedException), new StreamingContext()).Exceptions);
            Assert.Equal("Named multi exception", new NamedMultiException<string>(Serialize(namedException), new StreamingContext()).Message);
            Assert.Throws<ArgumentNullException>(() => new NamedMultiException<string>(null));
        }

        /// <summary>
        /// Fills a SerializationInfo the way a formatter would, but without a stream, so the result
        /// can go straight into the deserializing constructor.
        /// </summary>
        private static SerializationInfo Serialize(Exception exception)
        {
            SerializationInfo info = new SerializationInfo(exception.GetType(), new FormatterConverter());
            exception.GetObjectData(info, new StreamingContext());
            return info;
        }
    }
}
