/*
 * Sealed, concrete form of the generic operation base with no behaviour of its own. Its four
 * constructors forward directly to the matching base constructors, accepting either plain
 * arguments or an arguments holder, with or without a process weight.
 */
using System;

namespace Quest.Schema.Common.Facade.Interfaces.Operations
{
	[Serializable]
	public sealed class FacadeOperation<TArguments> :
		Base.Operation<TArguments> where TArguments : Base.Arguments
	{
		/// <summary>
		/// Without a weight argument, the base class sets the process weight to 1.
		/// </summary>
		public FacadeOperation(Base.OperationInfo<FacadeOperationInfoContent, TArguments> info, TArguments arguments)
			: base(info, arguments)
		{ }
		public FacadeOperation(Base.OperationInfo<FacadeOperationInfoContent, TArguments> info, TArguments arguments, int processWeight)
			: base(info, arguments, processWeight)
		{ }
		public FacadeOperation(Base.OperationInfo<FacadeOperationInfoContent, TArguments> info, Base.ArgumentsHolder<TArguments> argumentHolder)
			: base(info, argumentHolder)
		{ }
		public FacadeOperation(Base.OperationInfo<FacadeOperationInfoContent, TArguments> info, Base.ArgumentsHolder<TArguments> argumentHolder, int processWeight)
			: base(info, argumentHolder, processWeight)
		{ }
	}
}
