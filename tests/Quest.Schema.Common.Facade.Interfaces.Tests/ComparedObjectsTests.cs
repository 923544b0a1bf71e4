/*
 * Builds a facade over five rows, in single-target or multi-target form, and checks which rows the
 * facade service returns as compared objects and as report objects. The results depend on the
 * status filter and the levels passed in. It also checks the order of the compared-object list and
 * its equality answers. Rows come from parallel arrays, and Describe renders each returned row as
 * its name plus "*" when the row is checked by default, so the expected strings can be read
 * directly.
 */
using System.Collections.Generic;
using Quest.Schema.Common.Interfaces.Compare;
using Quest.Schema.Common.Interfaces.Model.Pair.Multi;
using Quest.Schema.Common.Interfaces.SyncObjects;
using Quest.Schema.Common.Interfaces.Tree.Search;
using Quest.Schema.Common.Interfaces.Viewer;
using Xunit;
using static Quest.Schema.Common.Facade.Interfaces.Tests.TestServices;

namespace Quest.Schema.Common.Facade.Interfaces.Tests
{
    public class ComparedObjectsTests
    {
        /// <summary>
        /// The arrays are read together by index: row i has Names[i], Levels[i], Statuses[i] and
        /// CanCheck[i]. Only T4 sits at level 1, and only T3 cannot be checked.
        /// </summary>
        private static readonly string[] Names = { "T1", "T2", "T3", "T4", "T5" };
        private static readonly byte[] Levels = { 0, 0, 0, 1, 0 };
        private static readonly CompareStatuses[] Statuses = { CompareStatuses.InSource, CompareStatuses.Equal, CompareStatuses.Different, CompareStatuses.InTarget, CompareStatuses.NonEqual };
        private static readonly bool[] CanCheck = { true, true, false, true, true };

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void GetComparedAndReportObjects_FilterByStatusCanCheckAndLevel(bool multiTarget)
        {
            IFacade facade = multiTarget ? MultiTargetFacade() : SingleTargetFacade();

            // T3, which cannot be checked, is missing from every compared-object result. Passing
            // no levels takes every level, so T4 appears only with no levels or with level 1. With
            // onlyNonEqual set, only T1 remains, plus T4 when level 1 is included.
            Assert.Equal("T1*", Describe(FacadeService.GetComparedObjects(facade, true, 0)));
            Assert.Equal("T1* T2 T4 T5*", Describe(FacadeService.GetComparedObjects(facade, false)));
            Assert.Equal("T1* T2 T5*", Describe(FacadeService.GetComparedObjects(facade, false, 0)));
            Assert.Equal("T1* T4", Describe(FacadeService.GetComparedObjects(facade, true, 0, 1)));
            // Report objects keep T3 even though its CanCheck is false. Level 0 alone therefore
            // gives every row except T4.
            Assert.Equal("T1* T2 T3* T5*", Describe(FacadeService.GetReportObjects(facade, 0)));
            // Both facades return rows typed as the single pair content. Only in the multi-target
            // facade is each row's content the multi pair type.
            Assert.All(FacadeService.GetReportObjects(facade), row => Assert.Equal(multiTarget, row.Content is MultiPairModelTreeViewNodeContent));
        }

        [Fact]
        public void CompareObjectManager_SortsObjectsAndTellsWhetherTheyAreEqual()
        {
            // The statuses come back as T2 (Equal), T1 (InSource), T5 (NonEqual), not in row
            // order. T3 and T4 are absent.
            List<ComparedObject> objects = SingleTargetFacade().GetComparedObjects(false);
            string message;

            Assert.Equal(new[] { CompareStatuses.Equal, CompareStatuses.InSource, CompareStatuses.NonEqual }, objects.ConvertAll(o => o.Status));
            Assert.False(objects.IsEqual(Platform, out message));
            // T5's content code is 1 + 4 / 4 = 2, which the SchemaService registered in
            // TestServices names "View". The code name is followed by the object's path and its
            // status.
            Assert.Equal("View HR.T5: NonEqual" + System.Environment.NewLine, message);
            // With a search list, only the listed objects decide equality: T2 alone counts as
            // equal and T5 alone does not.
            Assert.True(objects.IsEqual(new List<SearchLevels<string>> { new SearchLevels<string>("HR", "T2") }));
            Assert.False(objects.IsEqual(new List<SearchLevels<string>> { new SearchLevels<string>("HR", "T5") }));
        }

        private static IFacade SingleTargetFacade()
        {
            List<SelectedRowObject<PairModelTreeViewNodeContent>> rows = new List<SelectedRowObject<PairModelTreeViewNodeContent>>();
            for (int i = 0; i < Names.Length; i++)
            {
                // Integer division gives content code 1 to T1 through T4 and 2 to T5. The i % 2 ==
                // 0 test checks T1, T3 and T5 by default.
                rows.Add(Row(Names[i], Levels[i], new PairModelTreeViewNodeContent(1 + i / 4, Statuses[i], CanCheck[i]), i % 2 == 0));
            }

            return new Quest.Schema.Facade.Facade(Platform, rows);
        }

        private static IFacade MultiTargetFacade()
        {
            List<SelectedRowObject<MultiPairModelTreeViewNodeContent>> rows = new List<SelectedRowObject<MultiPairModelTreeViewNodeContent>>();
            for (int i = 0; i < Names.Length; i++)
            {
                rows.Add(Row(Names[i], Levels[i], new MultiPairModelTreeViewNodeContent(1 + i / 4, Statuses[i], CanCheck[i]), i % 2 == 0));
            }

            return new Quest.Schema.Facade.Facade(Platform, rows);
        }

        private static string Describe(IEnumerable<SelectedRowObject<PairModelTreeViewNodeContent>> rows)
        {
            List<string> names = new List<string>();
            foreach (SelectedRowObject<PairModelTreeViewNodeContent> row in rows)
            {
                // Levels joins to e.g. "HR.T1", and Substring(3) drops the "HR." prefix that every
                // row from TestServices.Row carries.
                names.Add(string.Join(".", row.Node.Levels).Substring(3) + (row.DefaultCheck ? "*" : ""));
            }

            return string.Join(" ", names);
        }
    }
}
