using System;
using System.Collections.Generic;
using Quest.Shared.Collections;

namespace Quest.Schema.Common.Facade.Interfaces.MultiTarget
{
	/// <summary>
	/// Contains information about operation result (success or failure).
	/// </summary>
	[Serializable]
	public class OperationResult: IResulting
	{
		/// <summary>
		/// Widens each result to IResulting and uses the overload below.
		/// </summary>
		public static ResultValue GetResultFromOperationResultCollection(IEnumerable<OperationResult> operationResults)
		{
			return GetResultFromOperationResultCollection(Enumerable.Convert<OperationResult, IResulting>(operationResults));
		}

        public static ResultValue GetResultFromOperationResultCollection(IEnumerable<IResulting> operationResults)
		{
			// Only which results occur matters, not how often; the capacity is only an initial
			// size.
			List<ResultValue> results = new List<ResultValue>(3);
            foreach (IResulting action in operationResults)
			{
				if (!results.Contains(action.Result))
					results.Add(action.Result);
			}

			// Canceled anywhere wins. Otherwise, if any of ExceptionOccurred, Fail or
			// SuccessWithSomeFails occurs, the result is Fail when no Success, SuccessWithWarnings
			// or SuccessWithSomeFails occurs, else SuccessWithSomeFails. Otherwise
			// SuccessWithWarnings if present, else Success. So {Success, Fail} gives
			// SuccessWithSomeFails, {Fail, ExceptionOccurred} gives Fail, and an empty input or
			// only None gives Success.
			return results.Contains(ResultValue.Canceled) ? 
				ResultValue.Canceled : 
				(results.Contains(ResultValue.ExceptionOccurred) || results.Contains(ResultValue.Fail) || results.Contains(ResultValue.SuccessWithSomeFails)) ? 
					(!results.Contains(ResultValue.Success) && !results.Contains(ResultValue.SuccessWithWarnings) && !results.Contains(ResultValue.SuccessWithSomeFails)) ?
						ResultValue.Fail :
						ResultValue.SuccessWithSomeFails :
					results.Contains(ResultValue.SuccessWithWarnings) ?
						ResultValue.SuccessWithWarnings :
						ResultValue.Success;
		}

		/// <summary>
		/// Returns result of operation.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private readonly ResultValue m_result = ResultValue.Success;
		/// <summary>
		/// Returns index of operation.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private readonly Int32 m_operationIndex;
		/// <summary>
		/// Returns operation end time.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private readonly DateTime m_completedTime;
		/// <summary>
		/// In case of result = ExceptionOccurred, 
		/// contains Exception.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private readonly Exception m_exception;
		/// <summary>
		/// Initializes a new instance of the OperationResult class.
		/// </summary>
        public OperationResult(Int32 operationIndex, ResultValue result, DateTime completedTime, Exception exception)
		{
			// The constructor always assigns this, so the Success initializer never survives.
			m_result = result;
			m_operationIndex = operationIndex;
			m_exception = exception;
			m_completedTime = completedTime;
		}
		/// <summary>
		/// Gets result of operation.
		/// </summary>
		public ResultValue Result
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return m_result;
			}
		}
		/// <summary>
		/// Gets operation end time.
		/// </summary>
		public DateTime CompletedTime
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return m_completedTime;
			}
		}
		/// <summary>
		/// Gets index of operation.
		/// </summary>
		public Int32 OperationIndex
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return m_operationIndex;
			}
		}
		/// <summary>
		/// Gets Exception
		/// </summary>
		public Exception Exception
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return m_exception;
			}
		}
	}
}
