// Stand-in for Quest.Shared (ProviderPlatforms, MultiException): the maker's assembly is not served by any registry.
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Quest.Shared
{
    public enum ProviderPlatforms
    {
        NotSpecified = 0,
        Oracle,
        SqlServer
    }

    [Serializable]
    public class MultiException : ApplicationException
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly List<Exception> m_exceptions;

        public MultiException(params Exception[] exceptions)
            : base("Multiple exceptions occurred")
        {
            m_exceptions = new List<Exception>(exceptions);
        }

        public IEnumerable<Exception> Exceptions
        {
            [DebuggerStepThrough]
            get { return m_exceptions; }
        }
    }
}
