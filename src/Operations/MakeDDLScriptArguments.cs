/*
 * Arguments for DDL script generation: options limited to the DDLScripting group and an optional
 * object selection. Both constructors read options.Platform before anything else, so options must
 * not be null.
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
    public sealed class MakeDDLScriptArguments : ArgumentsWithOptions
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly SelectedObjectCollection m_selectedObjects;

        /// <summary>
        /// Constructs new instance of <see cref="MakeDDLScriptArguments"/>
        /// </summary>
        /// <param name="options">Options</param>
        public MakeDDLScriptArguments(OptionsStorage options)
            : this(options, null)
        {
        }

        /// <summary>
        /// Constructs new instance of <see cref="MakeDDLScriptArguments"/>
        /// </summary>
        /// <param name="options">Options</param>
        /// <param name="selectedObjects">Selected objects</param>
        public MakeDDLScriptArguments(OptionsStorage options, SelectedObjectCollection selectedObjects)
            : base(options.Platform, options, OptionGroups.Model.DDLScripting)
        {
            // There is no null check here. The one-argument constructor passes null, so
            // SelectedObjects may be null and readers must handle that case.
            m_selectedObjects = selectedObjects;
        }

        /// <summary>
        /// Null when built from options alone; otherwise it holds the reference the caller passed.
        /// </summary>
        public SelectedObjectCollection SelectedObjects
        {
            [DebuggerStepThrough]
            get { return m_selectedObjects; }
        }
    }
}
