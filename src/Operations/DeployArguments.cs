/*
 * Holds two flags for the deploy operation, fixed at construction: whether to use a transaction
 * and whether to ignore invalid objects. Unlike the other argument classes here, it is not sealed
 * and takes no options storage.
 */
namespace Quest.Schema.Common.Facade.Interfaces.Operations
{
    using System;
    using System.Diagnostics;
    using Quest.Schema.Common.Facade.Interfaces.Operations.Base;

    [Serializable]
    public class DeployArguments : Arguments
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly bool m_useTransaction;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly bool m_ignoreInvalidObjects;

        public DeployArguments(bool useTransaction, bool ignoreInvalidObjects)
        {
            m_useTransaction = useTransaction;
            m_ignoreInvalidObjects = ignoreInvalidObjects;
        }

        public bool IgnoreInvalidObjects
        {
            [DebuggerStepThrough]
            get
            {
                return m_ignoreInvalidObjects;
            }
        }

        public bool UseTransaction
        {
            [DebuggerStepThrough]
            get
            {
                return m_useTransaction;
            }
        }
    }
}
