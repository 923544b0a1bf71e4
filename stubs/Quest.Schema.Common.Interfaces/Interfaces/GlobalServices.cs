// Stand-in for the services of the maker's Quest.Schema.Common.Interfaces assembly: the per-platform service
// registry and a platform's schema service (script error messages, type names, name generator).
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Diagnostics;
using System.Text.RegularExpressions;
using Quest.Schema.Common.Interfaces.Utils;
using Quest.Shared;
using Quest.Shared.Data;
using Quest.Shared.Localization;

namespace Quest.Schema.Common.Interfaces
{
    public abstract class GlobalService
    {
        protected GlobalService()
        {
        }
    }

    public static class GlobalServices
    {
        private static readonly Dictionary<KeyValuePair<Type, ProviderPlatforms>, GlobalService> ms_services = new Dictionary<KeyValuePair<Type, ProviderPlatforms>, GlobalService>();

        public static void Register<T>(ProviderPlatforms platform, T service)
            where T : GlobalService
        {
            ms_services[new KeyValuePair<Type, ProviderPlatforms>(typeof(T), platform)] = service;
        }

        public static T Get<T>(ProviderPlatforms platform)
            where T : GlobalService
        {
            GlobalService service;
            if (!ms_services.TryGetValue(new KeyValuePair<Type, ProviderPlatforms>(typeof(T), platform), out service))
            {
                throw new InvalidOperationException(string.Format("No {0} is registered for platform {1}", typeof(T).Name, platform));
            }

            return (T)service;
        }
    }

    public class SchemaService : GlobalService
    {
        private static readonly Regex ms_lineRegex = new Regex(@"\bline\s+(\d+)", RegexOptions.IgnoreCase);

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly DictionaryLocalizer m_typeNameLocalizer;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly NameGenerator m_nameGenerator = new NameGenerator();

        public SchemaService(IDictionary<int, string> typeNames)
        {
            m_typeNameLocalizer = new DictionaryLocalizer(typeNames);
        }

        public ILocalizer<int, string> TypeNameLocalizer
        {
            [DebuggerStepThrough]
            get { return m_typeNameLocalizer; }
        }

        public NameGenerator NameGenerator
        {
            [DebuggerStepThrough]
            get { return m_nameGenerator; }
        }

        public bool IsScriptExecutionException(Exception exception)
        {
            return exception is DbException;
        }

        public IEnumerable<ExecutionMessage> GetScriptExecutionMessages(Exception exception, int lineShift)
        {
            Match match = ms_lineRegex.Match(exception.Message);
            int line = match.Success ? int.Parse(match.Groups[1].Value) + lineShift : 0;

            return new ExecutionMessage[] { new ExecutionMessage(string.Format("Script error at line {0}", line), exception.Message, line) };
        }

        private sealed class DictionaryLocalizer : ILocalizer<int, string>
        {
            private readonly Dictionary<int, string> m_typeNames;

            public DictionaryLocalizer(IDictionary<int, string> typeNames)
            {
                m_typeNames = new Dictionary<int, string>(typeNames);
            }

            public string Localize(int key)
            {
                return m_typeNames[key];
            }
        }
    }
}
