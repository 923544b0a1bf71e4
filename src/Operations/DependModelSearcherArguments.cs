/*
 * Arguments for single-model dependency search: a required selection of objects and a
 * DependSearcherOption value. Unlike the pair variant, it derives from plain Arguments, so no
 * OptionsStorage or option groups are involved.
 */
namespace Quest.Schema.Common.Facade.Interfaces.Operations
{
    using System;
    using System.Diagnostics;
    using Quest.Schema.Common.Facade.Interfaces.Operations.Base;
    using Quest.Schema.Common.Interfaces.Compare;
    using Quest.Schema.Common.Interfaces.Dependencies;

    [Serializable]
    public sealed class DependModelSearcherArguments : Arguments
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly SelectedObjectCollection m_selectedObjects;

        private readonly DependSearcherOption m_options;

        public DependModelSearcherArguments(
            SelectedObjectCollection selectedObjects,
            DependSearcherOption options)
        {
            // Only the selection is checked; the options value is stored exactly as passed.
            if (Object.ReferenceEquals(selectedObjects, null))
            {
                throw new ArgumentNullException("selectedObjects");
            }

            m_selectedObjects = selectedObjects;
            m_options = options;
        }

        public DependSearcherOption Options
        {
            [DebuggerStepThrough]
            get { return m_options; }
        }

        public SelectedObjectCollection SelectedObjects
        {
            [DebuggerStepThrough]
            get { return m_selectedObjects; }
        }
    }
}
