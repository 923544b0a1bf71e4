/*
 * Base event data that carries only the index of the operation it concerns. The index type is
 * generic, and the value is set once in the constructor and never changed.
 */
namespace Quest.Schema.Common.Facade.Interfaces.EventArguments
{
    using System;
    using System.Diagnostics;

    [Serializable]
    public class OperationEventArgs<TIndex> : EventArgs
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TIndex m_operationIndex;

        public OperationEventArgs(TIndex operationIndex)
        {
            m_operationIndex = operationIndex;
        }

        public TIndex OperationIndex
        {
            [DebuggerStepThrough]
            get { return m_operationIndex; }
        }
    }
}
