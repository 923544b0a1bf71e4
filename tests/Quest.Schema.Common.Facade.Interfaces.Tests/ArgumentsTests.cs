/*
 * Checks that each arguments class built from an OptionsStorage keeps the caller's values only for
 * the option groups it owns and refuses reads of any other group. It also checks that options of
 * another platform are refused, that null or empty sources and selections are refused, and that
 * mapping, deploy script and empty-argument values are kept as given. The theory writes each
 * group's own name under the key "Value" in every group of AllGroups, builds the arguments, then
 * reads every group back. An owned group must return its name, and any other group must throw
 * ArgumentException.
 */
using System;
using System.Collections.Generic;
using Quest.Schema.Common.Facade.Interfaces.Operations;
using Quest.Schema.Common.Facade.Interfaces.Operations.Base;
using Quest.Schema.Common.Interfaces;
using Quest.Schema.Common.Interfaces.Compare;
using Quest.Schema.Common.Interfaces.Dependencies;
using Quest.Schema.Common.Interfaces.Model.Pair.Single.Mapping;
using Quest.Schema.Common.Interfaces.Options;
using Quest.Schema.Common.Interfaces.Sources;
using Quest.Shared;
using Xunit;
using static Quest.Schema.Common.Interfaces.OptionGroups;

namespace Quest.Schema.Common.Facade.Interfaces.Tests
{
    public class ArgumentsTests
    {
        /// <summary>
        /// Every option group the theory seeds and then probes; a group left out here is neither
        /// filled nor checked for any arguments class.
        /// </summary>
        private static readonly OptionGroupInfo[] AllGroups =
        {
            Model.Sync, Model.Compare, Model.DDLScripting, Model.Normalization, Model.Load,
            Snapshot.Load, Snapshot.LoadExtra, Script.Parser, Module.PairModelDepends
        };

        /// <summary>
        /// Each case pairs a factory that takes the caller's storage with the groups that arguments
        /// class is expected to own. SourcesArguments and MultiCompareArguments own several groups,
        /// so the theory expects values from each of them. Both of those cases share the two-source
        /// collection.
        /// </summary>
        public static IEnumerable<object[]> ArgumentsAndTheirGroups()
        {
            SourceInfoCollection sources = new SourceInfoCollection(new SourceInfo("HR@DEV"), new SourceInfo("HR@PROD"));
            yield return Case(o => new CompareArguments(o), Model.Compare);
            yield return Case(o => new MakeSyncScriptArguments(o), Model.Sync);
            yield return Case(o => new MakeMultiSyncScriptArguments(o), Model.Sync);
            yield return Case(o => new MakeDDLScriptArguments(o), Model.DDLScripting);
            yield return Case(o => new NormalizationArguments(o), Model.Normalization);
            yield return Case(o => new ParseScriptArguments(o), Script.Parser);
            yield return Case(o => new SourcesArguments(sources, o), Snapshot.Load, Snapshot.LoadExtra, Model.Load);
            yield return Case(o => new MultiCompareArguments(sources, o), Snapshot.Load, Snapshot.LoadExtra, Model.Load, Model.Compare);
            yield return Case(o => new DependPairModelSearcherArguments(new SelectedObjectCollection(), o), Module.PairModelDepends);
        }

        [Theory]
        [MemberData(nameof(ArgumentsAndTheirGroups))]
        public void ArgumentsWithOptions_TakeCallerValuesOfOwnGroupsOnly(Func<OptionsStorage, ArgumentsWithOptions> create, OptionGroupInfo[] ownGroups)
        {
            OptionsStorage options = new OptionsStorage(TestServices.Platform, false);
            foreach (OptionGroupInfo group in AllGroups)
            {
                // Because each value is its own group's name, a value that reads back tells which
                // group it came from.
                options[group, "Value"] = group.Name;
            }

            ArgumentsWithOptions arguments = create(options);

            Assert.Equal(TestServices.Platform, arguments.Options.Platform);
            foreach (OptionGroupInfo group in AllGroups)
            {
                if (Array.IndexOf(ownGroups, group) >= 0)
                {
                    Assert.Equal(group.Name, arguments.Options[group, "Value"]);
                }
                else
                {
                    // A group the arguments do not own must throw ArgumentException, not fall back
                    // to the caller's value or a default.
                    Assert.Throws<ArgumentException>(() => arguments.Options[group, "Value"]);
                }
            }
        }

        [Fact]
        public void ArgumentsWithOptions_RefuseOptionsOfAnotherPlatform()
        {
            OptionsStorage options = new OptionsStorage(ProviderPlatforms.SqlServer, false);

            // The storage belongs to SqlServer while PlatformArguments claims Oracle, and the base
            // constructor must reject the mismatch.
            Assert.Throws<ArgumentException>(() => new PlatformArguments(ProviderPlatforms.Oracle, options));
        }

        [Fact]
        public void Arguments_RefuseMissingSourcesAndSelections()
        {
            OptionsStorage options = new OptionsStorage(TestServices.Platform, false);

            Assert.Throws<ArgumentNullException>(() => new SourcesArguments(null, options));
            // An empty source collection is refused with ArgumentException, which is kept apart
            // from the ArgumentNullException raised for null.
            Assert.Throws<ArgumentException>(() => new SourcesArguments(new SourceInfoCollection(), options));
            Assert.Throws<ArgumentNullException>(() => new DependModelSearcherArguments(null, DependSearcherOption.Referenced));
            Assert.Throws<ArgumentNullException>(() => new DependPairModelSearcherArguments(null, options));
        }

        [Fact]
        public void Arguments_KeepMappingScriptAndEmptyInstance()
        {
            MappingTable<string> mapping = new MappingTable<string> { { "HR.EMP", "HR.EMPLOYEES" } };
            DeployScriptArguments deploy = new DeployScriptArguments("DROP TABLE HR.EMP;", true, false);

            // Passing a table turns ResetMapping on and keeps that same table instance. The
            // parameterless constructor leaves ResetMapping false.
            Assert.True(new CompareWithMappingArguments(mapping).ResetMapping);
            Assert.Same(mapping, new CompareWithMappingArguments(mapping).MappingTable);
            Assert.False(new CompareWithMappingArguments().ResetMapping);
            Assert.Equal("DROP TABLE HR.EMP;", deploy.Script.Text);
            Assert.True(deploy.UseTransaction);
            Assert.False(deploy.IgnoreInvalidObjects);
            // The factory must hand back the shared EmptyArguments instance itself as the typed
            // arguments.
            Assert.Same(EmptyArguments.Instance, FacadeOperationFactory.CreateOperation(CommonOperations.PrepareMapping, EmptyArguments.Instance, 1).ArgumentsTyped);
        }

        /// <summary>
        /// Packs the factory and its groups into the object[] row that MemberData passes to the
        /// theory's two parameters.
        /// </summary>
        private static object[] Case(Func<OptionsStorage, ArgumentsWithOptions> create, params OptionGroupInfo[] ownGroups)
        {
            return new object[] { create, ownGroups };
        }

        /// <summary>
        /// Exposes the base constructor with an explicit platform, claiming the Model.Compare
        /// group. This lets the test pass a platform that differs from the storage's platform.
        /// </summary>
        private sealed class PlatformArguments : ArgumentsWithOptions
        {
            public PlatformArguments(ProviderPlatforms platform, OptionsStorage options)
                : base(platform, options, Model.Compare)
            {
            }
        }
    }
}
