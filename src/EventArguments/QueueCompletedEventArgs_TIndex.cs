/*
 * Carries the outcome of a finished operation queue to event handlers: the result value, the index
 * of the last operation that ran, any exception and the work database collection. All four are set
 * once in the constructor and are only read afterwards through getters, so handlers see the values
 * exactly as the raiser passed them.
 */
using System;
using System.Diagnostics;
using Quest.Schema.Common.Facade.Interfaces;
using Quest.Schema.Common.Facade.Interfaces.MultiTarget;

namespace Quest.Schema.Common.Facade.Interfaces.EventArguments
{
  [Serializable]
  public class QueueCompletedEventArgs<TIndex> : EventArgs
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly Exception m_exc;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly TIndex m_lastExecutedOperationIndex;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly WorkDatabasesCollection m_workDBCollection;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly ResultValue m_result = ResultValue.Success;

    /// <summary>
    /// No argument is checked, so a null exception or collection reaches handlers as given.
    /// </summary>
    public QueueCompletedEventArgs(TIndex lastExecutedOperationIndex, ResultValue returnValue, Exception exc, WorkDatabasesCollection workDatabases)
    {
      m_lastExecutedOperationIndex = lastExecutedOperationIndex;
      m_result = returnValue;
      m_exc = exc;
      m_workDBCollection = workDatabases;
    }

    public ResultValue ResultValue
    {
      [DebuggerStepThrough]
      get { return m_result; }
    }

    public TIndex LastExecutedOperationIndex
    {
      [DebuggerStepThrough]
      get { return m_lastExecutedOperationIndex; }
    }

    public WorkDatabasesCollection WorkDBCollection
    {
      [DebuggerStepThrough]
      get { return m_workDBCollection; }
    }

    public Exception Exception
    {
      [DebuggerStepThrough]
      get { return m_exc; }
    }
  }
}
