namespace Quest.Schema.Common.Facade.Interfaces.Operations.Base
{
    using System.Diagnostics.CodeAnalysis;

    using Quest.Schema.Common.Interfaces;
    using Quest.Schema.Common.Interfaces.Base;
    using Quest.Shared;
    using Quest.Shared.Dictionary;

    /// <summary>Info about context of information about operation</summary>
    public sealed class ObjectWithOperationInfoContext : ObjectWithInfoContext<byte, OperationInfo<FacadeOperationInfoContent>>
    {
        /// <summary>
        ///     Gets dictionary with information which require context (object owning this information should derviate from
        ///     <see cref="ObjectWithInfoContext{TIndex, TInfo}" /> (if object will not derivate from such base class it will
        ///     store constant reference to object which require some context and can cause errors)
        /// </summary>
        /// <param name="platform">Provider platform in context (context will choose right dictionary by self)</param>
        /// <returns>
        ///     Dictionary associate with object owning information (should be unique in context of certain provider platform
        ///     and should process uniqueness of information)
        /// </returns>
        /// <remarks>Fro every <see cref="ObjectWithInfoContext{TIndex,TInfo}" /> context will give new unique dictionary</remarks>
        public override IInfoDictionary<byte, OperationInfo<FacadeOperationInfoContent>> GetDictionary(
            ProviderPlatforms platform)
        {
            // do not cache here becase Schema may be another
            return GlobalServices.Get<SchemaFacadeService>(platform).Operations;
        }
    }
}
