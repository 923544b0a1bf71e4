namespace Quest.Schema.Common.Facade.Interfaces.Operations
{
    using System;
    using Quest.Schema.Common.Facade.Interfaces.Operations.Base;
    using Quest.Schema.Common.Interfaces;
    using Quest.Schema.Common.Interfaces.Options;
    using Quest.Schema.Common.Interfaces.Sources;

    /// <summary>
    ///     Arguments for loading sources operation
    /// </summary>
    [Serializable]
    public sealed class SourcesArguments : ArgumentsWithOptions
    {
        #region Private members

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]private readonly SourceInfoCollection m_collection;

        #endregion

        #region Constructors

        /// <summary>
        ///     Initializes new instance of <see cref="SourcesArguments" />
        /// </summary>
        /// <param name="source">Source</param>
        /// <param name="target">Target</param>
        /// <param name="options">Optins storage (should be specified for certain schema assembly)</param>
        public SourcesArguments(SourceInfo source, SourceInfo target, OptionsStorage options)
            : this(new SourceInfoCollection(source, target), options)
        {
        }

        /// <summary>
        ///     Initializes new instance of <see cref="SourcesArguments" />
        /// </summary>
        /// <param name="collection">Collection of source info</param>
        /// <param name="options">Optins storage (should be specified for certain schema assembly)</param>
        /// <exception cref="ArgumentNullException">
        ///     Thrown when <paramref name="collection"/> is null
        /// </exception>
        /// <exception cref="ArgumentException">Thrown when <paramref name="collection"/> is empty</exception>
        public SourcesArguments(SourceInfoCollection collection, OptionsStorage options)
            : base(options.Platform, options, OptionGroups.Snapshot.Load, OptionGroups.Snapshot.LoadExtra, OptionGroups.Model.Load)
        {
            // These checks run only after the base constructor has read options.Platform and
            // applied the options. So null options throw before a null collection is reported.
            // Options are limited to Snapshot.Load, Snapshot.LoadExtra and Model.Load.
            if (Object.ReferenceEquals(collection, null))
            {
                throw new ArgumentNullException("collection");
            }

            // An empty collection is rejected, so a load always has at least one source. Null
            // items inside the collection are not checked here.
            if (collection.Count == 0)
            {
                throw new ArgumentException("Collection is empty", "collection");
            }

            m_collection = collection;
        }

        #endregion

        #region Public properties

        /// <summary>
        ///     Collection of sources info which will be processed by operation
        /// </summary>
        public SourceInfoCollection Collection
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return m_collection; }
        }

        #endregion
    }
}
