/*
 * Arguments for normalization that consist only of options, limited to the Model.Normalization
 * group. options.Platform is read first, so a null storage throws NullReferenceException.
 */
namespace Quest.Schema.Common.Facade.Interfaces.Operations
{
    using System;
    using Quest.Schema.Common.Facade.Interfaces.Operations.Base;
    using Quest.Schema.Common.Interfaces;
    using Quest.Schema.Common.Interfaces.Options;
    using Quest.Schema.Common.Interfaces.Sources;
    using Quest.Shared;

    [Serializable]
    public sealed class NormalizationArguments : ArgumentsWithOptions
    {
        public NormalizationArguments(OptionsStorage options)

            : base(options.Platform, options, OptionGroups.Model.Normalization)
        {
        }
    }
}
