/*
 * Checks how a collection of per-database results collapses into a single result. It also checks
 * which single results OperationWorker treats as valid, and which operations need the target
 * reloaded after a cancellation.
 */
using System;
using System.Collections.Generic;
using Quest.Schema.Common.Facade.Interfaces.MultiTarget;
using Xunit;

namespace Quest.Schema.Common.Facade.Interfaces.Tests
{
    public class ResultAggregationTests
    {
        /// <summary>
        /// In these cases, Canceled wins even next to Fail, and results that all failed (Fail or
        /// ExceptionOccurred) give Fail. A mix of success and failure gives SuccessWithSomeFails,
        /// and warnings without failures give SuccessWithWarnings.
        /// </summary>
        [Theory]
        [InlineData(ResultValue.Success, new[] { ResultValue.Success, ResultValue.Success })]
        [InlineData(ResultValue.Canceled, new[] { ResultValue.Success, ResultValue.Canceled, ResultValue.Fail })]
        [InlineData(ResultValue.Fail, new[] { ResultValue.Fail, ResultValue.ExceptionOccurred })]
        [InlineData(ResultValue.SuccessWithSomeFails, new[] { ResultValue.SuccessWithWarnings, ResultValue.ExceptionOccurred })]
        [InlineData(ResultValue.SuccessWithWarnings, new[] { ResultValue.Success, ResultValue.SuccessWithWarnings })]
        [InlineData(ResultValue.SuccessWithSomeFails, new[] { ResultValue.Success, ResultValue.SuccessWithSomeFails })]
        [InlineData(ResultValue.SuccessWithSomeFails, new[] { ResultValue.SuccessWithSomeFails, ResultValue.Fail })]
        public void GetResultFromOperationResultCollection_AggregatesResults(ResultValue expected, ResultValue[] results)
        {
            List<OperationResult> operationResults = new List<OperationResult>();
            foreach (ResultValue result in results)
            {
                // Every result gets the same index and time and no exception, so only the result
                // values differ between cases.
                operationResults.Add(new OperationResult(1, result, DateTime.Now, null));
            }

            Assert.Equal(expected, OperationResult.GetResultFromOperationResultCollection(operationResults));
        }

        [Fact]
        public void OperationWorker_ValidResultsAndReloadAfterCanceledDeploy()
        {
            // SuccessWithWarnings still counts as a valid result, but SuccessWithSomeFails does
            // not.
            Assert.True(OperationWorker.CheckValidOperationResult(ResultValue.SuccessWithWarnings));
            Assert.False(OperationWorker.CheckValidOperationResult(ResultValue.SuccessWithSomeFails));
            Assert.True(OperationWorker.NeedReloadTargetAfterCanceledOperation(FacadeOperations.Deploy));
            Assert.False(OperationWorker.NeedReloadTargetAfterCanceledOperation(FacadeOperations.Compare));
        }
    }
}
