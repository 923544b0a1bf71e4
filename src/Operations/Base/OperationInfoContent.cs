/*
 * Empty abstract base for per-operation content; only subclasses can be constructed.
 */
namespace Quest.Schema.Common.Facade.Interfaces.Operations.Base
{
    using System;

    [Serializable]
    public abstract class OperationInfoContent
    {
        protected OperationInfoContent()
        {
        }
    }
}
