/*
 * Arguments for pair-model dependency search, combining a required selection with options limited
 * to the PairModelDepends group.
 */
namespace Quest.Schema.Common.Facade.Interfaces.Operations
{
    using System;
    using System.Diagnostics;
    using Quest.Schema.Common.Facade.Interfaces.Operations.Base;
    using Quest.Schema.Common.Interfaces;
    using Quest.Schema.Common.Interfaces.Compare;
    using Quest.Schema.Common.Interfaces.Options;
    using Quest.Schema.Common.Interfaces.Sources;
    using Quest.Shared;

    [Serializable]
    public sealed class DependPairModelSearcherArguments : ArgumentsWithOptions
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly SelectedObjectCollection m_selectedObjects;
        
        /// <summary>
        /// The base constructor runs first and reads options.Platform, so a null options argument
        /// throws NullReferenceException. The options are also applied before selectedObjects is
        /// checked for null.
        /// </summary>
        public DependPairModelSearcherArguments(SelectedObjectCollection selectedObjects, OptionsStorage options)
            : base(options.Platform, options, OptionGroups.Module.PairModelDepends)
        {
            if (Object.ReferenceEquals(selectedObjects, null))
            {
                throw new ArgumentNullException("selectedObjects");
            }

            m_selectedObjects = selectedObjects;
        }

        public SelectedObjectCollection SelectedObjects
        {
            [DebuggerStepThrough]
            get { return m_selectedObjects; }
        }
    }
}
