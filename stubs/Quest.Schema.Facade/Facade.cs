// Stand-in for the facade host's IFacade: a facade over the compared rows it is given. It runs no operation and
// loads no model: those members throw NotSupportedException, and its events are never raised.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Quest.Schema.Common.Facade.Interfaces;
using Quest.Schema.Common.Facade.Interfaces.EventArguments;
using Quest.Schema.Common.Facade.Interfaces.Operations.Base;
using Quest.Schema.Common.Interfaces.Actions.Records;
using Quest.Schema.Common.Interfaces.Compare;
using Quest.Schema.Common.Interfaces.Messaging;
using Quest.Schema.Common.Interfaces.Model;
using Quest.Schema.Common.Interfaces.Model.Pair;
using Quest.Schema.Common.Interfaces.Model.Pair.Multi;
using Quest.Schema.Common.Interfaces.Model.Pair.Single;
using Quest.Schema.Common.Interfaces.Model.Pair.Single.Mapping;
using Quest.Schema.Common.Interfaces.OnionMechanism;
using Quest.Schema.Common.Interfaces.Options;
using Quest.Schema.Common.Interfaces.Scripting;
using Quest.Schema.Common.Interfaces.SyncObjects;
using Quest.Schema.Common.Interfaces.Tree.Search;
using Quest.Schema.Common.Interfaces.Viewer;
using Quest.Shared;
using Quest.Shared.Data;
using Quest.Shared.Processing;
using Quest.Shared.Processing.Threading;

namespace Quest.Schema.Facade
{
    public sealed class Facade : IFacade
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly ProviderPlatforms m_platform;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly PairModelViewManager m_pairModelViewManager;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly MultiPairModelViewManager m_multiPairModelViewManager;

        public Facade(ProviderPlatforms platform, IList<SelectedRowObject<PairModelTreeViewNodeContent>> rows)
        {
            m_platform = platform;
            m_pairModelViewManager = new PairModelViewManager(rows);
        }

        public Facade(ProviderPlatforms platform, IList<SelectedRowObject<MultiPairModelTreeViewNodeContent>> rows)
        {
            m_platform = platform;
            m_multiPairModelViewManager = new MultiPairModelViewManager(rows);
        }

        public event EventHandler<QueueStartedEventArgs> QueueStarted { add { } remove { } }
        public event EventHandler<QueueCompletedEventArgs<int>> QueueCompleted { add { } remove { } }
        public event EventHandler<OperationEventArgs<int>> OperationStarted { add { } remove { } }
        public event EventHandler<OperationCompleteEventArgs<int>> OperationCompleted { add { } remove { } }
        public event EventHandler<ThreadEventArgs<int>> ThreadStarted { add { } remove { } }
        public event EventHandler<MultiThreadingEventArgs<int, int>> ThreadPercentChange { add { } remove { } }
        public event EventHandler<ThreadCompleteEventArgs<int>> ThreadCompleted { add { } remove { } }

        public ProviderPlatforms Platform
        {
            [DebuggerStepThrough]
            get { return m_platform; }
        }

        public bool IsMutiTarget
        {
            [DebuggerStepThrough]
            get { return m_multiPairModelViewManager != null; }
        }

        public ISinglePairModelViewManager GetPairModelViewManager(PairModelDDLScriptViews ddlScriptView)
        {
            return m_pairModelViewManager;
        }

        public IMultiPairModelViewManager GetMultiPairModelViewManager()
        {
            return m_multiPairModelViewManager;
        }

        public IScriptContainer<int> Script
        {
            get { throw new NotSupportedException(); }
        }

        public ScriptTextStorage RollBackScript
        {
            get { throw new NotSupportedException(); }
        }

        public SelectedObjectCollection SelectedObjects
        {
            get { throw new NotSupportedException(); }
        }

        public OnionContainer Container
        {
            get { throw new NotSupportedException(); }
        }

        public ActionRecordCollection GetActions()
        {
            throw new NotSupportedException();
        }

        public MessageRecordCollection<int> GetActionMessages()
        {
            throw new NotSupportedException();
        }

        public IDictionary<MessageTypes, int> GetMessagesOverview()
        {
            throw new NotSupportedException();
        }

        public ISingleModelViewManager GetSingleModelViewManager(FacadeModel model)
        {
            throw new NotSupportedException();
        }

        public QueueCompletedEventArgs<int> RunQueueOfOperation(ICallBack callback, IEnumerable<Operation> queue)
        {
            throw new NotSupportedException();
        }

        public QueueCompletedEventArgs<int> RunQueueOfOperation(ICallBack callback, IEnumerable<Operation> queue, IDictionary<int, IScriptRunner> targetDatabases)
        {
            throw new NotSupportedException();
        }

        public void RunOperation(ICallBack callback, Operation operation)
        {
            throw new NotSupportedException();
        }

        public void RunOperation(ICallBack callback, Operation operation, IDictionary<int, IScriptRunner> targetDatabases)
        {
            throw new NotSupportedException();
        }

        public MappingTable<string> GetMappingTable()
        {
            throw new NotSupportedException();
        }

        public List<Message> GetModelLoadMessages(FacadeModel model)
        {
            throw new NotSupportedException();
        }

        public MessageRecordCollection<SearchLevels<string>> GetCompareMessages()
        {
            throw new NotSupportedException();
        }

        public MessageRecordCollection<ScriptPoint> GetActionMessagesWithScriptPoint()
        {
            throw new NotSupportedException();
        }

        public IDependObjectManager GetDependObjectManager(OptionsStorage options)
        {
            throw new NotSupportedException();
        }
    }
}
