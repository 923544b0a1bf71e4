/*
 * Generic description of one operation. PlatformInfoBase handles a byte index, a name, a platform
 * and a dictionary, and this class adds a content object whose type the subclass chooses. The
 * constructor refuses a null content, so Content is never null on a built instance.
 */
namespace Quest.Schema.Common.Facade.Interfaces.Operations.Base
{
    using System;
    using System.Diagnostics;

    using Quest.Schema.Common.Interfaces.Base;
    using Quest.Schema.Common.Interfaces.Options;
    using Quest.Shared;
    using Quest.Shared.Dictionary;

    /// <summary>
    ///     Information about certain operation processed by <see cref="SchemaFacadeService" />
    /// </summary>
    public abstract class OperationInfo<TContent> : PlatformInfoBase<byte, OperationInfo<TContent>>
        where TContent : OperationInfoContent
    {
        #region Private fields

        /// <summary>
        /// Typed content such as FacadeOperationInfoContent, which carries the multi-database flag.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TContent m_content;

        #endregion

        #region Constructors

        protected OperationInfo(byte index, string name, TContent content, InfoDictionaryBase<byte, OperationInfo<TContent>> dictionary, ProviderPlatforms platform)
            : base(index, dictionary, platform, name)
        {
            if (Object.ReferenceEquals(content, null))
            {
                throw new ArgumentNullException("content");
            }

            m_content = content;
        }

        #endregion

        /// <summary>
        /// Gets content of operation
        /// </summary>
        public TContent Content
        {
            [DebuggerStepThrough]
            get { return m_content; }
        }
    }
}
