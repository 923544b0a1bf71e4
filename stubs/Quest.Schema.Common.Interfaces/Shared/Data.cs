// Stand-in for Quest.Shared.Data of the maker's Quest.Shared assembly: script runners and their messages.
using System;
using System.Diagnostics;

namespace Quest.Shared.Data
{
    public interface IScriptRunner
    {
        string FriendlyName { get; }
    }

    [Serializable]
    public struct ScriptLocation
    {
        public static readonly ScriptLocation Empty = new ScriptLocation();

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string m_objectName;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly int m_line;

        public ScriptLocation(string objectName, int line)
        {
            m_objectName = objectName;
            m_line = line;
        }

        public override string ToString()
        {
            return string.Format("{0}, line {1}", m_objectName, m_line);
        }
    }

    [Serializable]
    public class ExecutionMessage
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string m_message;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string m_rawMessage;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly int m_lineNumber;

        public ExecutionMessage(string message, string rawMessage, int lineNumber)
        {
            m_message = message;
            m_rawMessage = rawMessage;
            m_lineNumber = lineNumber;
        }

        public string Message
        {
            [DebuggerStepThrough]
            get { return m_message; }
        }

        public string RawMessage
        {
            [DebuggerStepThrough]
            get { return m_rawMessage; }
        }

        public int LineNumber
        {
            [DebuggerStepThrough]
            get { return m_lineNumber; }
        }
    }
}
