/*
 * Arguments for multi-compare: a source collection plus options over four groups, the three that
 * SourcesArguments uses and Model.Compare. The collection is stored as passed, without the null
 * and empty checks that SourcesArguments makes.
 */
namespace Quest.Schema.Common.Facade.Interfaces.Operations
{
    using System;
    using System.Diagnostics;
    using Quest.Schema.Common.Facade.Interfaces.Operations.Base;
    using Quest.Schema.Common.Interfaces;
    using Quest.Schema.Common.Interfaces.Options;
    using Quest.Schema.Common.Interfaces.Sources;

    [Serializable]
    public sealed class MultiCompareArguments : ArgumentsWithOptions
    {
        private readonly SourceInfoCollection m_collection;

        public MultiCompareArguments(SourceInfoCollection collection, OptionsStorage options)
            : base(options.Platform, options, OptionGroups.Snapshot.Load, OptionGroups.Snapshot.LoadExtra, OptionGroups.Model.Load, OptionGroups.Model.Compare)
        {
            m_collection = collection;
        }

        public SourceInfoCollection Collection
        {
            [DebuggerStepThrough]
            get { return m_collection; }
        }
    }
}
