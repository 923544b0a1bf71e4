/*
 * Wraps one target database connection with an id, a name read from the connection's FriendlyName,
 * and an ordered history of operation results. AddOperationResult appends to that history.
 * LastOperationResult, IsValidForOperation and the read-only OperationResults view all read from
 * it. A database whose latest result fails the validity check accepts no further results.
 */
namespace Quest.Schema.Common.Facade.Interfaces.MultiTarget
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using Quest.Shared.Data;

    [Serializable]
    public class WorkDatabase
    {
        #region Private members

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string m_name;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly IScriptRunner m_conn;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly int m_id = -1;

        private readonly List<OperationResult> m_operationsResults = new List<OperationResult>();

        #endregion

        #region Constructors

        public WorkDatabase(int id, IScriptRunner conn)
        {
            if (Object.ReferenceEquals(conn, null))
            {
                throw new ArgumentNullException("conn");
            }

            m_id = id;
            m_conn = conn;
            // The name is read only once, here, so a later change to the connection's FriendlyName
            // does not show in Name or ToString.
            m_name = Conn.FriendlyName;
        }

        #endregion

        #region Public properties

        public OperationResult LastOperationResult
        {
            get
            {
                // With no result added yet the index is -1 and List<T> throws
                // ArgumentOutOfRangeException. This property and IsValidForOperation therefore
                // need at least one earlier AddOperationResult call.
                return m_operationsResults[m_operationsResults.Count - 1];
            }
        }

        public bool IsValidForOperation
        {
            [DebuggerStepThrough]
            get
            {
                return OperationWorker.CheckValidOperationResult(LastOperationResult.Result);
            }
        }

        public int Id
        {
            [DebuggerStepThrough]
            get
            {
                return m_id;
            }
        }

        public string Name
        {
            [DebuggerStepThrough]
            get
            {
                return m_name;
            }
        }

        public IScriptRunner Conn
        {
            [DebuggerStepThrough]
            get
            {
                return m_conn;
            }
        }

        public IList<OperationResult> OperationResults
        {
            [DebuggerStepThrough]
            get
            {
                // Callers get a read-only wrapper over the live list. They see later additions but
                // can add results only through AddOperationResult.
                return m_operationsResults.AsReadOnly();
            }
        }

        #endregion

        #region Methods

        public void AddOperationResult(OperationResult result)
        {
            if (Object.ReferenceEquals(result, null))
            {
                throw new ArgumentNullException("result");
            }

            // The first result is always accepted. After that, with a history such as [valid,
            // invalid], the next call throws because the last result fails
            // CheckValidOperationResult.
            if (m_operationsResults.Count != 0 && !IsValidForOperation)
            {
                throw new ApplicationException("Invalid method call!");
            }

            m_operationsResults.Add(result);
        }

        #endregion

        #region Override methods

        public override string ToString()
        {
            return m_name;
        }

        #endregion
    }
}
