/*
 * Generic operation base that binds an operation info to an arguments holder of a specific
 * arguments type. The Info and ArgumentsTyped properties narrow the base class members to that
 * type. Arguments are read through the holder on every access, not copied at construction.
 */
using System;
using Quest.Schema.Common.Facade.Interfaces.Operations;

namespace Quest.Schema.Common.Facade.Interfaces.Operations.Base
{
	[Serializable]
	public abstract class Operation<TArguments> : Operation where TArguments: Arguments
	{
		private readonly ArgumentsHolder<TArguments> m_argumentHolder;
		
		/// <summary>
		/// Wraps plain arguments in a DirectArgumentsHolder so that both constructor forms share
		/// one storage path.
		/// </summary>
		public Operation(OperationInfo<FacadeOperationInfoContent, TArguments> info, TArguments arguments, int processWeight)
			: this(info, new DirectArgumentsHolder<TArguments>(arguments), processWeight)
		{ }
		public Operation(OperationInfo<FacadeOperationInfoContent, TArguments> info, ArgumentsHolder<TArguments> argumentHolder, int processWeight)
			: base(info, processWeight)
		{
			// Only the holder is null-checked; arguments inside a DirectArgumentsHolder are not.
			if (ReferenceEquals(argumentHolder, null))
				throw new ArgumentNullException("argumentHolder");

			m_argumentHolder = argumentHolder;
		}
		
		/// <summary>
		/// Overloads without a weight use a process weight of 1.
		/// </summary>
		public Operation(OperationInfo<FacadeOperationInfoContent, TArguments> info, TArguments arguments)
			: this(info, arguments, 1)
		{ }
		public Operation(OperationInfo<FacadeOperationInfoContent, TArguments> info, ArgumentsHolder<TArguments> argumentHolder)
			: this(info, argumentHolder, 1)
		{ }

		/// <summary>
		/// Gets Info
		/// </summary>
		public new OperationInfo<FacadeOperationInfoContent, TArguments> Info
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The cast relies on the base class holding the info given to the constructor,
				// which always has this generic type.
				return (OperationInfo<FacadeOperationInfoContent, TArguments>)base.Info;
			}
		}
		/// <summary>
		/// Gets Arguments
		/// </summary>
		public override Arguments Arguments
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The untyped view returns the same holder-backed value as ArgumentsTyped.
				return ArgumentsTyped;
			}
		}
		/// <summary>
		/// Gets Arguments
		/// </summary>
		public TArguments ArgumentsTyped
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return m_argumentHolder.ArgumentsTyped;
			}
		}
	}
}
