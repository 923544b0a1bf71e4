/*
 * Arguments for multi-target sync script generation, with options limited to the Sync group and an
 * optional object selection that only the two-argument constructor sets.
 */
namespace Quest.Schema.Common.Facade.Interfaces.Operations
{
    using System;
    using System.Diagnostics;
    using Quest.Schema.Common.Facade.Interfaces.Operations.Base;
    using Quest.Schema.Common.Interfaces;
    using Quest.Schema.Common.Interfaces.Compare;
    using Quest.Schema.Common.Interfaces.Dependencies;
    using Quest.Schema.Common.Interfaces.Options;
    using Quest.Schema.Common.Interfaces.Sources;
    using Quest.Shared;

    [Serializable]
    public sealed class MakeMultiSyncScriptArguments : ArgumentsWithOptions
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly SelectedObjectCollection m_selectedObjects;

        /// <summary>
        /// Builds from a platform alone, passing null as the options to apply and leaving
        /// SelectedObjects null. The other constructors take the platform from the options, so they
        /// need a non-null storage.
        /// </summary>
        public MakeMultiSyncScriptArguments(ProviderPlatforms platform)
            : base(platform, null, OptionGroups.Model.Sync)
        {
        }

        public MakeMultiSyncScriptArguments(OptionsStorage options)
            : this(options, null)
        {
        }

        public MakeMultiSyncScriptArguments(OptionsStorage options, SelectedObjectCollection selectedObjects)
            : base(options.Platform, options, OptionGroups.Model.Sync)
        {
            m_selectedObjects = selectedObjects;
        }

        public SelectedObjectCollection SelectedObjects
        {
            [DebuggerStepThrough]
            get { return m_selectedObjects; }
        }
    }
}
