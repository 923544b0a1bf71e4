// Stand-in for the view types of the maker's Quest.Schema.Common.Interfaces assembly: tree nodes and their
// contents, selected rows, and the pair model view managers that hand them out.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Quest.Schema.Common.Interfaces.Compare;
using Quest.Schema.Common.Interfaces.SyncObjects;
using Quest.Schema.Common.Interfaces.Tree.Search;
using Quest.Schema.Common.Interfaces.Viewer;

namespace Quest.Schema.Common.Interfaces.Viewer
{
    public class TreeViewNode
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly byte m_levelCode;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly SearchLevels<string> m_levels;

        public TreeViewNode(byte levelCode, SearchLevels<string> levels)
        {
            m_levelCode = levelCode;
            m_levels = levels;
        }

        public byte LevelCode
        {
            [DebuggerStepThrough]
            get { return m_levelCode; }
        }

        public SearchLevels<string> Levels
        {
            [DebuggerStepThrough]
            get { return m_levels; }
        }
    }

    public class ViewNodeContent
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly int m_typeIndex;

        public ViewNodeContent(int typeIndex)
        {
            m_typeIndex = typeIndex;
        }

        public int TypeIndex
        {
            [DebuggerStepThrough]
            get { return m_typeIndex; }
        }
    }

    public class PairModelTreeViewNodeContent : ViewNodeContent
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly CompareStatuses m_status;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly bool m_canCheck;

        public PairModelTreeViewNodeContent(int typeIndex, CompareStatuses status, bool canCheck)
            : base(typeIndex)
        {
            m_status = status;
            m_canCheck = canCheck;
        }

        public CompareStatuses Status
        {
            [DebuggerStepThrough]
            get { return m_status; }
        }

        public bool CanCheck
        {
            [DebuggerStepThrough]
            get { return m_canCheck; }
        }
    }
}

namespace Quest.Schema.Common.Interfaces.SyncObjects
{
    public class SelectedRowObject<T>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TreeViewNode m_node;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly T m_content;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly bool m_defaultCheck;

        public SelectedRowObject(TreeViewNode node, T content, bool defaultCheck)
        {
            m_node = node;
            m_content = content;
            m_defaultCheck = defaultCheck;
        }

        public TreeViewNode Node
        {
            [DebuggerStepThrough]
            get { return m_node; }
        }

        public T Content
        {
            [DebuggerStepThrough]
            get { return m_content; }
        }

        public bool DefaultCheck
        {
            [DebuggerStepThrough]
            get { return m_defaultCheck; }
        }
    }
}

namespace Quest.Schema.Common.Interfaces.Model.Pair
{
    public enum PairModelDDLScriptViews
    {
        ForSelect = 0
    }
}

namespace Quest.Schema.Common.Interfaces.Model.Pair.Single
{
    public interface ISinglePairModelViewManager
    {
        IEnumerable<SelectedRowObject<PairModelTreeViewNodeContent>> GetObjects(params byte[] beginLevels);
    }
}

namespace Quest.Schema.Common.Interfaces.Model.Pair.Multi
{
    public class MultiPairModelTreeViewNodeContent : PairModelTreeViewNodeContent
    {
        public MultiPairModelTreeViewNodeContent(int typeIndex, CompareStatuses status, bool canCheck)
            : base(typeIndex, status, canCheck)
        {
        }
    }

    public interface IMultiPairModelViewManager
    {
        IEnumerable<SelectedRowObject<MultiPairModelTreeViewNodeContent>> GetObjects(params byte[] beginLevels);
    }
}
