/*
 * Arguments for building a sync script: each constructor passes Model.Sync to the base, and
 * objects can optionally be chosen through SelectedObjects.
 */
using System;
using System.Diagnostics;

using Quest.Schema.Common.Interfaces.Compare;
using static Quest.Schema.Common.Interfaces.OptionGroups;
using Quest.Schema.Common.Interfaces.Options;
using Quest.Schema.Common.Facade.Interfaces.Operations.Base;

namespace Quest.Schema.Common.Facade.Interfaces.Operations
{
  [Serializable]
  public sealed class MakeSyncScriptArguments : ArgumentsWithOptions
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly SelectedObjectCollection m_selectedObjects;

    /// <summary>
    /// Builds from the platform alone, with no options storage, so SelectedObjects stays null.
    /// </summary>
    public MakeSyncScriptArguments(Quest.Shared.ProviderPlatforms platform)
      : base(platform, null, Model.Sync)
    {}

    /// <summary>
    /// Chains to the two-argument constructor with null, so no selected objects are set.
    /// </summary>
    public MakeSyncScriptArguments(OptionsStorage options)
      : this(options, null)
    {}

    /// <summary>
    /// options must not be null, because its Platform is read while the base constructor is being
    /// called.
    /// </summary>
    public MakeSyncScriptArguments(OptionsStorage options, SelectedObjectCollection selectedObjects)
      : base(options.Platform, options, Model.Sync)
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
