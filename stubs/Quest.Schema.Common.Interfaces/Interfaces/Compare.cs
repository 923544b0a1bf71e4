// Stand-in for the compare types of the maker's Quest.Schema.Common.Interfaces assembly: compare statuses,
// tree search levels, selected and compared objects, the object name generator.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using Quest.Schema.Common.Interfaces.Tree.Search;
using Quest.Schema.Common.Interfaces.Utils;
using Quest.Shared.Localization;

namespace Quest.Schema.Common.Interfaces.Tree.Search
{
    [Serializable]
    public sealed class SearchLevels<T> : IEnumerable<T>, IEquatable<SearchLevels<T>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly T[] m_levels;

        public SearchLevels(params T[] levels)
        {
            m_levels = levels;
        }

        public bool Equals(SearchLevels<T> other)
        {
            return !Object.ReferenceEquals(other, null) && m_levels.SequenceEqual(other.m_levels);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as SearchLevels<T>);
        }

        public override int GetHashCode()
        {
            int hash = 17;
            foreach (T level in m_levels)
            {
                hash = hash * 31 + EqualityComparer<T>.Default.GetHashCode(level);
            }

            return hash;
        }

        public IEnumerator<T> GetEnumerator()
        {
            return ((IEnumerable<T>)m_levels).GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}

namespace Quest.Schema.Common.Interfaces.Utils
{
    public class NameGenerator
    {
        public string GetFullName(SearchLevels<string> levels)
        {
            return string.Join(".", levels);
        }
    }
}

namespace Quest.Schema.Common.Interfaces.Compare
{
    public enum CompareStatuses
    {
        Equal = 0,
        InSource,
        InTarget,
        Different,
        SourceNewer,
        TargetNewer,
        NonEqual
    }

    [Serializable]
    public class SelectedObjectCollection : Collection<SearchLevels<string>>
    {
    }

    public class ComparedObject
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly CompareStatuses m_status;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly int m_typeIndex;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly SearchLevels<string> m_obj;

        public ComparedObject(CompareStatuses status, int typeIndex, SearchLevels<string> obj)
        {
            m_status = status;
            m_typeIndex = typeIndex;
            m_obj = obj;
        }

        public CompareStatuses Status
        {
            [DebuggerStepThrough]
            get { return m_status; }
        }

        public SearchLevels<string> Obj
        {
            [DebuggerStepThrough]
            get { return m_obj; }
        }

        public string GetMessage(ILocalizer<int, string> typeNameLocalizer, NameGenerator nameGenerator)
        {
            return string.Format("{0} {1}: {2}", typeNameLocalizer.Localize(m_typeIndex), nameGenerator.GetFullName(m_obj), m_status);
        }
    }
}

namespace Quest.Schema.Common.Interfaces.Dependencies
{
    [Flags]
    public enum DependSearcherOption
    {
        None = 0,
        Referenced = 1
    }
}
