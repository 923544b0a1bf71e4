/*
 * Adds an argument type parameter with no members of its own, so an info can be matched at compile
 * time with the arguments FacadeOperationFactory accepts for it.
 */
namespace Quest.Schema.Common.Facade.Interfaces.Operations.Base
{
    using Quest.Schema.Common.Interfaces.Base;
    using Quest.Shared.Dictionary;
    using Quest.Schema.Common.Interfaces.Options;
    using Quest.Shared;

    public class OperationInfo<TContent, TArguments> : OperationInfo<TContent>
        where TContent : OperationInfoContent
        where TArguments : Arguments
    {
        public OperationInfo(byte index, string name, TContent content, InfoDictionaryBase<byte, OperationInfo<TContent>> dictionary, ProviderPlatforms platform)
            : base(index, name, content, dictionary, platform)
        {
        }
    }
}
