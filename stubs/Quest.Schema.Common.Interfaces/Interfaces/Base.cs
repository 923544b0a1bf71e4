// Stand-in for Quest.Schema.Common.Interfaces.Base of the maker's Quest.Schema.Common.Interfaces assembly:
// platform infos kept in dictionaries, and objects that find their info again through a context.
using System;
using System.Diagnostics;
using Quest.Shared;
using Quest.Shared.Dictionary;

namespace Quest.Schema.Common.Interfaces.Base
{
    public abstract class PlatformInfoBase<TIndex, TInfo>
        where TInfo : PlatformInfoBase<TIndex, TInfo>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TIndex m_index;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly ProviderPlatforms m_platform;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string m_name;

        protected PlatformInfoBase(TIndex index, InfoDictionaryBase<TIndex, TInfo> dictionary, ProviderPlatforms platform, string name)
        {
            m_index = index;
            m_platform = platform;
            m_name = name;

            dictionary.Register(index, (TInfo)this);
        }

        public TIndex Index
        {
            [DebuggerStepThrough]
            get { return m_index; }
        }

        public ProviderPlatforms Platform
        {
            [DebuggerStepThrough]
            get { return m_platform; }
        }

        public string Name
        {
            [DebuggerStepThrough]
            get { return m_name; }
        }
    }

    public abstract class ObjectWithInfoContext<TIndex, TInfo>
    {
        public abstract IInfoDictionary<TIndex, TInfo> GetDictionary(ProviderPlatforms platform);
    }

    [Serializable]
    public abstract class ObjectWithPlatformInfo<TIndex, TInfo, TContext>
        where TInfo : PlatformInfoBase<TIndex, TInfo>
        where TContext : ObjectWithInfoContext<TIndex, TInfo>, new()
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TIndex m_index;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly ProviderPlatforms m_platform;

        [NonSerialized]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TInfo m_info;

        protected ObjectWithPlatformInfo(TInfo info)
        {
            m_index = info.Index;
            m_platform = info.Platform;
            m_info = info;
        }

        public TInfo Info
        {
            get
            {
                if (Object.ReferenceEquals(m_info, null))
                {
                    m_info = new TContext().GetDictionary(m_platform)[m_index];
                }

                return m_info;
            }
        }
    }
}
