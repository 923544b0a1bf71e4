/*
 * The only content attached to facade operation infos: one flag, set once, telling whether the
 * operation is multi-database. CommonOperations.CreateInstance builds one per operation, passing
 * true for Deploy, DeployScript and MakeBackup.
 */
namespace Quest.Schema.Common.Facade.Interfaces.Operations
{
    using System;

    using Quest.Schema.Common.Facade.Interfaces.Operations.Base;

    [Serializable]
    public sealed class FacadeOperationInfoContent : OperationInfoContent
    {
        #region Private members

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly bool m_isMultiDatabaseOperation;

        #endregion

        #region Constructors

        public FacadeOperationInfoContent(bool isMultiDatabaseOperation)
        {
            m_isMultiDatabaseOperation = isMultiDatabaseOperation;
        }

        #endregion

        public bool IsMultiDatabaseOperation
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return m_isMultiDatabaseOperation; }
        }
    }
}
