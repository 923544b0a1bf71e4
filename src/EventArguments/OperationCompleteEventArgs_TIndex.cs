/*
 * Event data raised when a queued operation finishes. It adds three values to the index-only base:
 * the operation's result value, an exception, and a flag telling whether the whole queue has
 * completed. The single constructor fixes all three, and they are exposed read-only.
 */
namespace Quest.Schema.Common.Facade.Interfaces.EventArguments
{
    using System;
    using System.Diagnostics;

    [Serializable]
    public class OperationCompleteEventArgs<TIndex> : OperationEventArgs<TIndex>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly bool m_isQueueComplete;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly Exception m_exception;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly ResultValue m_result = ResultValue.Success;

        /// <summary>
        /// The exception may be null. Nothing here checks it or ties it to the result value, so
        /// neither one can be inferred from the other.
        /// </summary>
        public OperationCompleteEventArgs(TIndex operationIndex, ResultValue result, bool isQueueComplete, Exception exc)
            : base(operationIndex)
        {
            m_isQueueComplete = isQueueComplete;
            m_exception = exc;
            m_result = result;
        }

        public ResultValue ReturnValue
        {
            [DebuggerStepThrough]
            get { return m_result; }
        }

        public bool QueueComplete
        {
            [DebuggerStepThrough]
            get { return m_isQueueComplete; }
        }

        public Exception Exception
        {
            [DebuggerStepThrough]
            get { return m_exception; }
        }
    }
}
