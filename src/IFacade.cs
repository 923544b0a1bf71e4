/*
 * Declares the shared enums and the facade contract used to drive schema operations.
 * FacadeOperations encodes operation kinds as bytes, and ResultValue grades outcomes from success
 * through cancel and exception. IFacade raises events around queues, single operations and
 * threads, with progress reported per thread. It runs operations alone or as a queue, optionally
 * against several target databases given as script runners keyed by Int32. It also exposes the
 * resulting scripts, messages, mappings, selections and view managers.
 */
using System;
using System.Collections.Generic;

using Quest.Shared;
using Quest.Shared.Processing;
using Quest.Shared.Data;
using Quest.Shared.Processing.Threading;

using Quest.Schema.Common.Interfaces;
using Quest.Schema.Common.Interfaces.Messaging;
using Quest.Schema.Common.Interfaces.Actions;
using Quest.Schema.Common.Interfaces.Actions.Records;
using Quest.Schema.Common.Interfaces.Scripting;
using Quest.Schema.Common.Interfaces.Tree.Search;
using Quest.Schema.Common.Interfaces.Compare;
using Quest.Schema.Common.Interfaces.Model;
using Quest.Schema.Common.Interfaces.Model.Pair;
using Quest.Schema.Common.Interfaces.Model.Pair.Single;
using Quest.Schema.Common.Interfaces.Model.Pair.Single.Mapping;
using Quest.Schema.Common.Interfaces.Model.Pair.Multi;
using Quest.Schema.Common.Interfaces.Options;
using Quest.Schema.Common.Interfaces.OnionMechanism;
using Quest.Schema.Common.Interfaces.Utils;
using Quest.Schema.Common.Interfaces.Viewer;
using Quest.Schema.Common.Facade.Interfaces.Operations.Base;
using Quest.Schema.Common.Facade.Interfaces.EventArguments;

namespace Quest.Schema.Common.Facade.Interfaces
{
	/// <summary>
	/// Byte-backed: built-in operations take consecutive codes 0x01 to 0x0B, and the two custom
	/// kinds sit at the top of the byte range.
	/// </summary>
	public enum FacadeOperations : byte
	{
		None = 0x00,
		LoadSources = 0x01,
		RefreshSources = 0x02,
		Compare = 0x03,
		PrepareMapping = 0x04,
		CompareWithMapping = 0x05,
		MakeSyncScript = 0x06,
		ImpactAnalysis = 0x07,
		Deploy = 0x08,
		MakeRollbackScript = 0x09,
		MakeBackup = 0x0A,
		BCPBackup = 0x0B,
		CustomOperation = 0xFE,
		CustomMultiTargetOperation = 0xFF
	}
	
	public enum FacadeModel
	{
		None = 0,
		Snapshot,
		Source,
		Target
	}
	
	/// <summary>
	/// Marked Serializable so result values can travel with serialized data.
	/// </summary>
	[Serializable]
	public enum ResultValue
	{
		None = 0,
		Success = 1,
		SuccessWithWarnings = 2,
		SuccessWithSomeFails = 3,
		Fail = 4,
		Canceled = 5,
		ExceptionOccurred = 6
	}
	
	public enum RunModes : byte
	{
		Simple = 0,
		MultiDatabases
	}
	
	/// <summary>
	/// Given one object's search levels, returns the collection of objects that depend on it.
	/// </summary>
	public interface IDependObjectManager
	{
		SelectedObjectCollection GetDependedObjects(SearchLevels<String> obj);
	}

	public interface IFacade
	{
		event EventHandler<QueueStartedEventArgs> QueueStarted;
		event EventHandler<QueueCompletedEventArgs<Int32>> QueueCompleted;

		event EventHandler<OperationEventArgs<Int32>> OperationStarted;
		event EventHandler<OperationCompleteEventArgs<Int32>> OperationCompleted;

		event EventHandler<ThreadEventArgs<Int32>> ThreadStarted;
		event EventHandler<MultiThreadingEventArgs<Int32, Int32>> ThreadPercentChange;
		event EventHandler<ThreadCompleteEventArgs<Int32>> ThreadCompleted;

		ActionRecordCollection GetActions();
		MessageRecordCollection<Int32> GetActionMessages();
		IDictionary<MessageTypes, Int32> GetMessagesOverview();
		ISingleModelViewManager GetSingleModelViewManager(FacadeModel model);
		ISinglePairModelViewManager GetPairModelViewManager(PairModelDDLScriptViews ddlScriptView);
		/// <summary>
		/// True when the facade works with several targets; the name is spelled as declared.
		/// </summary>
		Boolean IsMutiTarget { get; }
		IScriptContainer<Int32> Script { get; }
		ScriptTextStorage RollBackScript { get; }
		SelectedObjectCollection SelectedObjects { get; }
		/// <summary>
		/// The queue overloads return the completion arguments of the whole queue, while
		/// RunOperation returns nothing and reports only through events.
		/// </summary>
		QueueCompletedEventArgs<Int32> RunQueueOfOperation(ICallBack callback, IEnumerable<Operation> queue);
		QueueCompletedEventArgs<Int32> RunQueueOfOperation(ICallBack callback, IEnumerable<Operation> queue, IDictionary<Int32,IScriptRunner> targetDatabases);
		void RunOperation(ICallBack callback, Operation operation);
		void RunOperation(ICallBack callback, Operation operation, IDictionary<Int32,IScriptRunner> targetDatabases);
		MappingTable<String> GetMappingTable();
		List<Message> GetModelLoadMessages(FacadeModel model);
		MessageRecordCollection<SearchLevels<String>> GetCompareMessages();
		MessageRecordCollection<ScriptPoint> GetActionMessagesWithScriptPoint();

		/// <summary>
		/// The dependency manager is obtained per options storage, so different options can yield
		/// different managers.
		/// </summary>
		IDependObjectManager GetDependObjectManager(OptionsStorage options);

		OnionContainer Container { get; }
		ProviderPlatforms Platform { get; }
		IMultiPairModelViewManager GetMultiPairModelViewManager();
	}
}
