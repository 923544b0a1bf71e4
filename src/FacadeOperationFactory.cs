/*
 * Creates FacadeOperation instances, either from ready arguments or from a holder that supplies
 * them. The generic constraint ties each operation info to its argument type, so an info declared
 * for CompareArguments can only be paired with CompareArguments. The process weight is passed
 * through unchanged.
 */
namespace Quest.Schema.Common.Facade.Interfaces
{
    using System.Diagnostics.CodeAnalysis;
    using Quest.Schema.Common.Facade.Interfaces.Operations;
    using Quest.Schema.Common.Facade.Interfaces.Operations.Base;

    public static class FacadeOperationFactory
    {
        public static FacadeOperation<TArguments> CreateOperation<TArguments>(
            OperationInfo<FacadeOperationInfoContent, TArguments> info,
            TArguments arguments,
            int processWeight)
            where TArguments : Arguments
        {
            return new FacadeOperation<TArguments>(info, arguments, processWeight);
        }

        public static FacadeOperation<TArguments> CreateOperation<TArguments>(
            OperationInfo<FacadeOperationInfoContent, TArguments> info,
            ArgumentsHolder<TArguments> argumentHolder,
            int processWeight)
            where TArguments : Arguments
        {
            return new FacadeOperation<TArguments>(info, argumentHolder, processWeight);
        }
    }
}
