// Stand-in for the run exceptions of the maker's Quest.Schema.Common.Interfaces assembly
// (Actions.WarningException, Actions.ErrorException, Exceptions.RunScriptException).
using System;
using System.Diagnostics;
using Quest.Shared.Data;

namespace Quest.Schema.Common.Interfaces.Actions
{
    [Serializable]
    public class WarningException : ApplicationException
    {
        public WarningException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    [Serializable]
    public class ErrorException : ApplicationException
    {
        public ErrorException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }
}

namespace Quest.Schema.Common.Interfaces.Exceptions
{
    [Serializable]
    public class RunScriptException : ApplicationException
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly Exception m_exception;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly int m_lineShift;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly ScriptLocation m_location;

        public RunScriptException(Exception exception, int lineShift, ScriptLocation location)
            : base("Script execution failed", exception)
        {
            m_exception = exception;
            m_lineShift = lineShift;
            m_location = location;
        }

        public Exception Exception
        {
            [DebuggerStepThrough]
            get { return m_exception; }
        }

        public int LineShift
        {
            [DebuggerStepThrough]
            get { return m_lineShift; }
        }

        public ScriptLocation Location
        {
            [DebuggerStepThrough]
            get { return m_location; }
        }
    }
}
