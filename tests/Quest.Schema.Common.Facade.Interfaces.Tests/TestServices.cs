/*
 * Registers two services for Oracle: a schema service that names content codes 1 and 2, and the
 * stub facade service shared by all tests. It also supplies a row builder and a concrete database
 * exception. Registration runs in the static constructor, so it happens when a test first touches
 * any member of TestServices.
 */
using System.Collections.Generic;
using System.Data.Common;
using Quest.Schema.Common.Interfaces;
using Quest.Schema.Common.Interfaces.SyncObjects;
using Quest.Schema.Common.Interfaces.Tree.Search;
using Quest.Schema.Common.Interfaces.Viewer;
using Quest.Schema.Facade;
using Quest.Shared;

namespace Quest.Schema.Common.Facade.Interfaces.Tests
{
    /// <summary>The services a caller registers for the platform the tests run on.</summary>
    internal static class TestServices
    {
        public static readonly ProviderPlatforms Platform = ProviderPlatforms.Oracle;

        public static readonly FacadeService FacadeService = new FacadeService(ProviderPlatforms.Oracle);

        static TestServices()
        {
            GlobalServices.Register<SchemaService>(Platform, new SchemaService(new Dictionary<int, string> { { 1, "Table" }, { 2, "View" } }));
            GlobalServices.Register<SchemaFacadeService>(Platform, FacadeService);
        }

        public static SelectedRowObject<T> Row<T>(string name, byte levelCode, T content, bool defaultCheck)
        {
            // Every row sits under the "HR" prefix, which Describe in the compared-objects tests
            // strips off.
            return new SelectedRowObject<T>(new TreeViewNode(levelCode, new SearchLevels<string>("HR", name)), content, defaultCheck);
        }
    }

    /// <summary>
    /// DbException is abstract, so the tests need this subclass to raise database errors.
    /// </summary>
    internal sealed class TestDbException : DbException
    {
        public TestDbException(string message)
            : base(message)
        {
        }
    }
}
