// Stand-in for the facade host's SchemaFacadeService: its operations dictionary built on the common one, and the
// default (top level) selection; the facade engine itself is not rebuilt.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Quest.Schema.Common.Facade.Interfaces;
using Quest.Schema.Common.Facade.Interfaces.Operations;
using Quest.Schema.Common.Facade.Interfaces.Operations.Base;
using Quest.Schema.Common.Interfaces.Model.Pair.Single;
using Quest.Schema.Common.Interfaces.Options;
using Quest.Schema.Common.Interfaces.SyncObjects;
using Quest.Schema.Common.Interfaces.Viewer;
using Quest.Shared;
using Quest.Shared.Processing.Threading;

namespace Quest.Schema.Facade
{
    public sealed class FacadeService : SchemaFacadeService
    {
        public const byte TopLevel = 0;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly OperationInfoDictionary<FacadeOperationInfoContent> m_operations;

        public FacadeService(ProviderPlatforms platform)
        {
            m_operations = new OperationInfoDictionary<FacadeOperationInfoContent>(platform + " facade operations dictionary", CommonOperations.Dictionary);
        }

        public override OperationInfoDictionary<FacadeOperationInfoContent> Operations
        {
            [DebuggerStepThrough]
            get { return m_operations; }
        }

        public override IFacade CreateFacade(MultiThreadingOptions options)
        {
            throw new NotSupportedException();
        }

        public override IDependObjectManager GetDependObjectManager(ISinglePairModel pairModel, OptionsStorage options)
        {
            throw new NotSupportedException();
        }

        public override IEnumerable<SelectedRowObject<PairModelTreeViewNodeContent>> GetComparedObjectsByDefault(IFacade facade, bool onlyNonEqual)
        {
            return GetComparedObjects(facade, onlyNonEqual, TopLevel);
        }

        public override IEnumerable<SelectedRowObject<PairModelTreeViewNodeContent>> GetReportObjectsByDefault(IFacade facade)
        {
            return GetReportObjects(facade, TopLevel);
        }
    }
}
