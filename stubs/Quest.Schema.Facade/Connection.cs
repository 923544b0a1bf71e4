// Stand-in for the facade host's database connection: a script runner known by its friendly name; it runs nothing.
using System.Diagnostics;
using Quest.Shared.Data;

namespace Quest.Schema.Facade
{
    public sealed class Connection : IScriptRunner
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string m_friendlyName;

        public Connection(string friendlyName)
        {
            m_friendlyName = friendlyName;
        }

        public string FriendlyName
        {
            [DebuggerStepThrough]
            get { return m_friendlyName; }
        }
    }
}
