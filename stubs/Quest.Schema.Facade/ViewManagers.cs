// Stand-in for the facade host's pair model view managers: they hand out the rows they are given, cut to the
// requested levels.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Quest.Schema.Common.Interfaces.Model.Pair.Multi;
using Quest.Schema.Common.Interfaces.Model.Pair.Single;
using Quest.Schema.Common.Interfaces.SyncObjects;
using Quest.Schema.Common.Interfaces.Viewer;

namespace Quest.Schema.Facade
{
    public class ViewManager<T>
        where T : PairModelTreeViewNodeContent
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly IList<SelectedRowObject<T>> m_rows;

        public ViewManager(IList<SelectedRowObject<T>> rows)
        {
            m_rows = rows;
        }

        public IEnumerable<SelectedRowObject<T>> GetObjects(params byte[] beginLevels)
        {
            foreach (SelectedRowObject<T> row in m_rows)
            {
                if (beginLevels == null || beginLevels.Length == 0 || Array.IndexOf(beginLevels, row.Node.LevelCode) >= 0)
                {
                    yield return row;
                }
            }
        }
    }

    public sealed class PairModelViewManager : ViewManager<PairModelTreeViewNodeContent>, ISinglePairModelViewManager
    {
        public PairModelViewManager(IList<SelectedRowObject<PairModelTreeViewNodeContent>> rows)
            : base(rows)
        {
        }
    }

    public sealed class MultiPairModelViewManager : ViewManager<MultiPairModelTreeViewNodeContent>, IMultiPairModelViewManager
    {
        public MultiPairModelViewManager(IList<SelectedRowObject<MultiPairModelTreeViewNodeContent>> rows)
            : base(rows)
        {
        }
    }
}
