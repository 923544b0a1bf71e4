/*
 * Checks lookups in a collection of work databases by id, by name and by lists of ids. It also
 * checks the text that reports failed databases, and that a database refuses further results once
 * one of them has failed. Each database starts with one compare result added by Database.
 */
using System;
using Quest.Schema.Common.Facade.Interfaces.MultiTarget;
using Quest.Schema.Common.Facade.Interfaces.Operations;
using Quest.Schema.Facade;
using Quest.Shared.Data;
using Xunit;

namespace Quest.Schema.Common.Facade.Interfaces.Tests
{
    public class WorkDatabaseTests
    {
        [Fact]
        public void WorkDatabases_FindDatabasesAndReportFailedOnes()
        {
            WorkDatabase succeeded = Database(1, "DEV", ResultValue.Success, null);
            WorkDatabase failed = Database(2, "PROD", ResultValue.Fail, new InvalidOperationException("Table is locked"));
            WorkDatabase canceled = Database(3, "TEST", ResultValue.Canceled, new OperationCanceledException("Stopped"));
            WorkDatabasesCollection databases = new WorkDatabasesCollection(TestServices.Platform, 3) { succeeded, failed, canceled };

            // The int indexer matches the database id, and the string indexer matches the
            // connection name.
            Assert.Same(failed, databases[2]);
            Assert.Same(failed, databases["PROD"]);
            Assert.Equal(new[] { succeeded, canceled }, databases.GetDatabases(new[] { 1, 3 }));
            Assert.Equal(new[] { failed.Conn }, databases.GetConnections(new[] { 2 }));
            Assert.Equal(new[] { succeeded, failed, canceled }, databases);
            // Only the failed database is reported, even though the canceled one also carries an
            // exception. Each entry is the database name followed by its exception message
            // indented by two spaces, and the text ends with an empty line.
            Assert.Equal(
                string.Join(Environment.NewLine, "Taking of snapshots has been completed with errors:", "", "PROD:", "  Table is locked", ""),
                databases.GenerateExceptionMessage());
        }

        [Fact]
        public void AddOperationResult_RefusedAfterFailedResult()
        {
            WorkDatabase database = Database(1, "DEV", ResultValue.SuccessWithWarnings, null);
            // A Fail result after SuccessWithWarnings makes the database invalid, after which
            // adding any further result throws ApplicationException.
            database.AddOperationResult(new OperationResult(CommonOperations.Indexes.Deploy, ResultValue.Fail, DateTime.Now, null));

            Assert.False(database.IsValidForOperation);
            Assert.Throws<ApplicationException>(() => database.AddOperationResult(new OperationResult(CommonOperations.Indexes.Compare, ResultValue.Success, DateTime.Now, null)));
        }

        private static WorkDatabase Database(int id, string name, ResultValue result, Exception exception)
        {
            // The name goes only into the Connection, which is what the string indexer of the
            // collection later matches.
            WorkDatabase database = new WorkDatabase(id, new Connection(name));
            database.AddOperationResult(new OperationResult(CommonOperations.Indexes.Compare, result, DateTime.Now, exception));
            return database;
        }
    }
}
