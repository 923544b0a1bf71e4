/*
 * Holds the abstract base for all operation arguments and a variant that carries an OptionsStorage
 * limited to the given option groups.
 */
namespace Quest.Schema.Common.Facade.Interfaces.Operations.Base
{
    using System;
    using Quest.Schema.Common.Interfaces.Options;
    using Quest.Shared;

    [Serializable]
    public abstract class Arguments
    {
        protected Arguments()
        {
        }
    }

    [Serializable]
    public abstract class ArgumentsWithOptions : Arguments
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly OptionsStorage m_options;

        protected ArgumentsWithOptions(ProviderPlatforms platform, OptionsStorage options, params OptionGroupInfo[] optionGroups)
        {
            // A new storage is built for the platform and groups, and the caller's options are
            // then applied onto it. Options therefore never returns the object the caller passed
            // in.
            m_options = new OptionsStorage(platform, true, optionGroups);
            m_options.Apply(options, ApplyConfig.CheckValid | ApplyConfig.Throw);
        }

        public OptionsStorage Options
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return m_options; }
        }
    }
}
