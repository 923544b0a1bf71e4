/*
 * Carries an optional mapping table for compare-with-mapping. The two constructors keep one
 * invariant: a table is present exactly when ResetMapping is true. The table constructor rejects
 * null and sets the flag, while the parameterless one leaves both unset.
 */
namespace Quest.Schema.Common.Facade.Interfaces.Operations
{
    using System;
    using System.Diagnostics;

    using Quest.Schema.Common.Facade.Interfaces.Exceptions;
    using Quest.Schema.Common.Facade.Interfaces.Operations.Base;
    using Quest.Schema.Common.Interfaces.Model.Pair.Single.Mapping;
    using Quest.Schema.Common.Interfaces.Options;
    using Quest.Shared;

    [Serializable]
    public sealed class CompareWithMappingArguments : Arguments
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly MappingTable<string> m_mappingTable;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly bool m_resetMapping;

        /// <summary>
        /// Passing a table gives MappingTable equal to it and ResetMapping true. A null argument
        /// throws ArgumentNullException before any field is set.
        /// </summary>
        public CompareWithMappingArguments(MappingTable<string> mappingTable)
        {
            if (Object.ReferenceEquals(mappingTable, null))
            {
                throw new ArgumentNullException("mappingTable");
            }

            m_mappingTable = mappingTable;
            m_resetMapping = true;
        }

        /// <summary>
        /// Yields a null MappingTable and ResetMapping false, so consumers check the flag or the
        /// table before using it.
        /// </summary>
        public CompareWithMappingArguments()
        {
            m_mappingTable = null;
            m_resetMapping = false;
        }

        public MappingTable<string> MappingTable
        {
            [DebuggerStepThrough]
            get
            {
                return m_mappingTable;
            }
        }

        public bool ResetMapping
        {
            [DebuggerStepThrough]
            get
            {
                return m_resetMapping;
            }
        }
    }
}
