/*
 * Lets operation arguments be supplied indirectly. The generic holder implements only
 * ArgumentsTyped, and the sealed Arguments override returns that same object for callers that know
 * only the base type.
 */
namespace Quest.Schema.Common.Facade.Interfaces.Operations.Base
{
    using System;
    using System.Diagnostics;

    [Serializable]
    public abstract class ArgumentsHolder
    {
        public abstract Arguments Arguments { get; }

        protected ArgumentsHolder()
        {
        }
    }

    [Serializable]
    public abstract class ArgumentsHolder<T> : ArgumentsHolder
        where T : Arguments
    {
        public abstract T ArgumentsTyped { get; }

        public sealed override Arguments Arguments
        {
            [DebuggerStepThrough]
            get
            {
                return ArgumentsTyped;
            }
        }
    }
}
