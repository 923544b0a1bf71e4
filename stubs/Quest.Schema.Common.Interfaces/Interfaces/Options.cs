// Stand-in for Quest.Schema.Common.Interfaces.Options and OptionGroups of the maker's Quest.Schema.Common.Interfaces
// assembly: named option groups and a per-platform storage of option values.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Quest.Schema.Common.Interfaces.Options;
using Quest.Shared;

namespace Quest.Schema.Common.Interfaces
{
    public static class OptionGroups
    {
        public static class Model
        {
            public static readonly OptionGroupInfo Sync = new OptionGroupInfo("Model.Sync");
            public static readonly OptionGroupInfo Compare = new OptionGroupInfo("Model.Compare");
            public static readonly OptionGroupInfo DDLScripting = new OptionGroupInfo("Model.DDLScripting");
            public static readonly OptionGroupInfo Normalization = new OptionGroupInfo("Model.Normalization");
            public static readonly OptionGroupInfo Load = new OptionGroupInfo("Model.Load");
        }

        public static class Snapshot
        {
            public static readonly OptionGroupInfo Load = new OptionGroupInfo("Snapshot.Load");
            public static readonly OptionGroupInfo LoadExtra = new OptionGroupInfo("Snapshot.LoadExtra");
        }

        public static class Script
        {
            public static readonly OptionGroupInfo Parser = new OptionGroupInfo("Script.Parser");
        }

        public static class Module
        {
            public static readonly OptionGroupInfo PairModelDepends = new OptionGroupInfo("Module.PairModelDepends");
        }
    }
}

namespace Quest.Schema.Common.Interfaces.Options
{
    [Flags]
    public enum ApplyConfig
    {
        CheckValid = 1,
        Throw = 2
    }

    [Serializable]
    public sealed class OptionGroupInfo
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string m_name;

        public OptionGroupInfo(string name)
        {
            m_name = name;
        }

        public string Name
        {
            [DebuggerStepThrough]
            get { return m_name; }
        }
    }

    [Serializable]
    public sealed class OptionsStorage
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly ProviderPlatforms m_platform;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly bool m_onlyGivenGroups;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly Dictionary<OptionGroupInfo, Dictionary<string, object>> m_groups = new Dictionary<OptionGroupInfo, Dictionary<string, object>>();

        public OptionsStorage(ProviderPlatforms platform, bool onlyGivenGroups, params OptionGroupInfo[] groups)
        {
            m_platform = platform;
            m_onlyGivenGroups = onlyGivenGroups;

            foreach (OptionGroupInfo group in groups)
            {
                m_groups[group] = new Dictionary<string, object>();
            }
        }

        public ProviderPlatforms Platform
        {
            [DebuggerStepThrough]
            get { return m_platform; }
        }

        public object this[OptionGroupInfo group, string name]
        {
            get
            {
                object value;
                GetGroup(group).TryGetValue(name, out value);
                return value;
            }
            set
            {
                GetGroup(group)[name] = value;
            }
        }

        public void Apply(OptionsStorage source, ApplyConfig config)
        {
            if (Object.ReferenceEquals(source, null))
            {
                return;
            }

            if ((config & ApplyConfig.CheckValid) != 0 && source.m_platform != m_platform)
            {
                if ((config & ApplyConfig.Throw) != 0)
                {
                    throw new ArgumentException(string.Format("Options of platform {0} do not apply to platform {1}", source.m_platform, m_platform), "source");
                }

                return;
            }

            foreach (KeyValuePair<OptionGroupInfo, Dictionary<string, object>> group in m_groups)
            {
                Dictionary<string, object> values;
                if (source.m_groups.TryGetValue(group.Key, out values))
                {
                    foreach (KeyValuePair<string, object> value in values)
                    {
                        group.Value[value.Key] = value.Value;
                    }
                }
            }
        }

        private Dictionary<string, object> GetGroup(OptionGroupInfo group)
        {
            Dictionary<string, object> values;
            if (!m_groups.TryGetValue(group, out values))
            {
                if (m_onlyGivenGroups)
                {
                    throw new ArgumentException(string.Format("Option group {0} is not in this storage", group.Name), "group");
                }

                values = new Dictionary<string, object>();
                m_groups.Add(group, values);
            }

            return values;
        }
    }
}
