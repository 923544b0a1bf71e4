/*
 * Abstract contract for the environment that operations run in. It creates and runs typed thread
 * pool managers, reports the run mode and multithreading options, and exposes the work databases
 * together with two index lists. The last-operation index list is read through a getter that
 * returns IList<int> and replaced through SetLastOperationWorkDatabaseIndexes, which takes a
 * concrete List<int>.
 */
namespace Quest.Schema.Common.Facade.Interfaces
{
    using System.Collections.Generic;
    using Quest.Shared.Processing;
    using Quest.Shared.Processing.Threading;
    using Quest.Schema.Common.Facade.Interfaces.Operations;
    using Quest.Schema.Common.Facade.Interfaces.Operations.Base;
    using Quest.Schema.Common.Facade.Interfaces.MultiTarget;

    public abstract class OperationContext
    {
        public abstract ThreadPoolManager<T> InitThreadManager<T>(int capacityThreads, ICallBack callback, bool enableThreadEvents);

        public abstract void RunThreadManager<T>(ThreadPoolManager<T> threadManager);

        public abstract RunModes RunMode
        {
            get;
        }

        public abstract WorkDatabasesCollection WorkDatabases
        {
            get;
        }

        public abstract IList<int> ValidWorkDatabaseIndexes
        {
            get;
        }

        public abstract IList<int> LastOperationWorkDatabaseIndexes
        {
            get;
        }

        public abstract void SetLastOperationWorkDatabaseIndexes(List<int> value);

        public abstract MultiThreadingOptions MultiThreadingOptions
        {
            get;
        }
    }
}
