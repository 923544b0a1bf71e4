// Stand-in for Quest.Shared.Processing of the maker's Quest.Shared assembly: the thread engine is not rebuilt,
// these types only fill the signatures of IFacade, OperationContext and SchemaFacadeService.
using System;

namespace Quest.Shared.Processing
{
    public interface ICallBack
    {
    }
}

namespace Quest.Shared.Processing.Threading
{
    public class ThreadPoolManager<T>
    {
    }

    public class MultiThreadingOptions
    {
    }

    public class ThreadEventArgs<T> : EventArgs
    {
    }

    public class MultiThreadingEventArgs<T1, T2> : EventArgs
    {
    }

    public class ThreadCompleteEventArgs<T> : EventArgs
    {
    }
}
