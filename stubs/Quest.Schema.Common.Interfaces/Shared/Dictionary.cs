// Stand-in for Quest.Shared.Dictionary of the maker's Quest.Shared assembly: dictionaries of infos that register themselves.
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Quest.Shared.Dictionary
{
    public interface IInfoDictionary<TIndex, TInfo>
    {
        TInfo this[TIndex index] { get; }
    }

    public abstract class InfoDictionaryBase<TIndex, TInfo> : IInfoDictionary<TIndex, TInfo>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string m_name;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly InfoDictionaryBase<TIndex, TInfo>[] m_baseDictionaries;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly Dictionary<TIndex, TInfo> m_infos = new Dictionary<TIndex, TInfo>();

        protected InfoDictionaryBase(string name, params InfoDictionaryBase<TIndex, TInfo>[] baseDictionaries)
        {
            m_name = name;
            m_baseDictionaries = baseDictionaries;
        }

        public TInfo this[TIndex index]
        {
            get
            {
                TInfo info;
                if (!TryGetInfo(index, out info))
                {
                    throw new KeyNotFoundException(string.Format("No info with index {0} in {1}", index, m_name));
                }

                return info;
            }
        }

        internal void Register(TIndex index, TInfo info)
        {
            if (m_infos.ContainsKey(index))
            {
                throw new ArgumentException(string.Format("Index {0} is taken in {1}", index, m_name), "info");
            }

            m_infos.Add(index, info);
        }

        private bool TryGetInfo(TIndex index, out TInfo info)
        {
            if (m_infos.TryGetValue(index, out info))
            {
                return true;
            }

            foreach (InfoDictionaryBase<TIndex, TInfo> baseDictionary in m_baseDictionaries)
            {
                if (baseDictionary.TryGetInfo(index, out info))
                {
                    return true;
                }
            }

            return false;
        }
    }
}
