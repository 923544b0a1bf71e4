/*
 * Arguments for a compare operation, limited to the Model.Compare option group for a given
 * platform or for an existing options storage.
 */
using System;
using Quest.Schema.Common.Facade.Interfaces.Operations.Base;
using Quest.Schema.Common.Interfaces.Options;
using static Quest.Schema.Common.Interfaces.OptionGroups;
using Quest.Shared;

namespace Quest.Schema.Common.Facade.Interfaces.Operations
{
	[Serializable]
	public sealed class CompareArguments : ArgumentsWithOptions
    {
        /// <summary>
        /// Passes null options, so the base class decides the option values from the platform
        /// alone.
        /// </summary>
        public CompareArguments(ProviderPlatforms platform)
            : base(platform, null, new OptionGroupInfo[] { Model.Compare })
        {
        }

		public CompareArguments(OptionsStorage options)
			: base(options.Platform, options, new OptionGroupInfo[] { Model.Compare })
		{
		}
	}
}
