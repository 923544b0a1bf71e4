/*
 * Abstract base for a runnable operation that pairs an operation info with a process weight. The
 * info is looked up through ObjectWithOperationInfoContext, which resolves the per-platform
 * dictionary from SchemaFacadeService on each call. Concrete types supply the Arguments.
 */
namespace Quest.Schema.Common.Facade.Interfaces.Operations.Base
{
    using System;
    using System.Diagnostics;
    using Quest.Schema.Common.Interfaces.Base;
    using Quest.Shared;
    using Quest.Shared.Dictionary;

    [Serializable]
    public abstract class Operation : ObjectWithPlatformInfo<byte, OperationInfo<FacadeOperationInfoContent>, ObjectWithOperationInfoContext>
    {
        #region Private members

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly int m_processWeight;

        #endregion

        #region Constructors

        protected Operation(OperationInfo<FacadeOperationInfoContent> info, int processWeight)
            : base(info)
        {
            // The weight is stored as given; zero or negative values are not rejected here.
            m_processWeight = processWeight;
        }

        #endregion

        #region Public properties

        /// <summary>
        ///     Arguments of operation
        /// </summary>
        public abstract Arguments Arguments { get; }

        /// <summary>
        ///     Process weight for operation, used for calculating operation progress
        /// </summary>
        public int ProcessWeight
        {
            [DebuggerStepThrough]
            get
            {
                return m_processWeight;
            }
        }

        #endregion
    }
}
