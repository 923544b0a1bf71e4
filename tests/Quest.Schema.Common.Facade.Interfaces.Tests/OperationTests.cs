/*
 * Checks that the platform's operation dictionary finds common operations from the shared common
 * dictionary and its own operations by index. It also checks that the operation factory keeps
 * info, arguments and weight, and that CoreOperationContext takes the instance passed to
 * Initialize and refuses null.
 */
using System;
using System.Collections.Generic;
using Quest.Schema.Common.Facade.Interfaces.Operations;
using Quest.Schema.Common.Facade.Interfaces.Operations.Base;
using Xunit;

namespace Quest.Schema.Common.Facade.Interfaces.Tests
{
    public class OperationTests
    {
        [Fact]
        public void PlatformOperations_FindCommonAndOwnOperationsByIndex()
        {
            OperationInfoDictionary<FacadeOperationInfoContent> operations = TestServices.FacadeService.Operations;
            // Creating the info with the platform dictionary makes it findable there under index
            // 200. The common dictionary does not gain the new index, as the KeyNotFoundException
            // shows.
            OperationInfo<FacadeOperationInfoContent, EmptyArguments> own = new OperationInfo<FacadeOperationInfoContent, EmptyArguments>(
                200, "PlatformOperation", new FacadeOperationInfoContent(false), operations, TestServices.Platform);

            Assert.Same(CommonOperations.Deploy, operations[CommonOperations.Indexes.Deploy]);
            Assert.True(operations[CommonOperations.Indexes.Deploy].Content.IsMultiDatabaseOperation);
            Assert.Same(CommonOperations.FindPairModelDependencies, CommonOperations.Dictionary[CommonOperations.Indexes.FindPairModelDependencies]);
            Assert.Same(own, operations[200]);
            Assert.Throws<KeyNotFoundException>(() => CommonOperations.Dictionary[200]);
            // Must return the very dictionary of the facade service that TestServices registers
            // for the platform.
            Assert.Same(operations, new ObjectWithOperationInfoContext().GetDictionary(TestServices.Platform));
        }

        [Fact]
        public void CreateOperation_KeepsInfoArgumentsAndWeight()
        {
            CompareArguments arguments = new CompareArguments(TestServices.Platform);
            FacadeOperation<CompareArguments> compare = FacadeOperationFactory.CreateOperation(CommonOperations.Compare, arguments, 5);
            // Deploy receives its arguments through a holder. The operation's Arguments must be
            // the holder's typed value, not the holder itself.
            DirectArgumentsHolder<DeployArguments> holder = new DirectArgumentsHolder<DeployArguments>(new DeployArguments(true, false));
            FacadeOperation<DeployArguments> deploy = FacadeOperationFactory.CreateOperation(CommonOperations.Deploy, holder, 3);

            Assert.Same(CommonOperations.Compare, compare.Info);
            Assert.Same(arguments, compare.Arguments);
            Assert.Same(arguments, compare.ArgumentsTyped);
            Assert.Equal(5, compare.ProcessWeight);
            Assert.Same(CommonOperations.Deploy, deploy.Info);
            Assert.Same(holder.ArgumentsTyped, deploy.Arguments);
            Assert.Equal(3, deploy.ProcessWeight);
            Assert.Throws<ArgumentNullException>(() => new DirectArgumentsHolder<DeployArguments>(null));
        }

        [Fact]
        public void CoreOperationContext_InitializedSubclassIsInstanceAndNullIsRefused()
        {
            // The first context is built only so that a second Initialize call runs. The assertion
            // then shows the later context replaces the earlier one as Instance.
            new SelfInitializingContext(false);
            SelfInitializingContext context = new SelfInitializingContext(false);

            Assert.Same(context, CoreOperationContext<FacadeOperationInfoContent>.Instance);
            // Initialize(null) throws ArgumentNullException and leaves the current Instance
            // unchanged.
            Assert.Throws<ArgumentNullException>(() => new SelfInitializingContext(true));
            Assert.Same(context, CoreOperationContext<FacadeOperationInfoContent>.Instance);
        }

        /// <summary>
        /// Calls Initialize from its own constructor, so building one registers it. The withNull
        /// flag selects the refused path.
        /// </summary>
        private sealed class SelfInitializingContext : CoreOperationContext<FacadeOperationInfoContent>
        {
            public SelfInitializingContext(bool withNull)
            {
                Initialize(withNull ? null : this);
            }

            public override OperationInfoDictionary<FacadeOperationInfoContent> Infos
            {
                get { return TestServices.FacadeService.Operations; }
            }
        }
    }
}
