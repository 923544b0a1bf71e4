/*
 * Registers schema and facade services for the Oracle platform, then exercises facade-layer APIs
 * and prints each outcome to the console. Two option flags feed a compare operation, a deploy
 * operation is built alongside it, and a success and a nested script failure are recorded on two
 * work databases so the combined result and error details can be printed. A facade built over four
 * hand-made tree rows then reports its compared objects and equality. Finally, sources arguments
 * are built from an empty source collection, and the message of any ArgumentException is printed.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using Quest.Schema.Common.Facade.Interfaces;
using Quest.Schema.Common.Facade.Interfaces.MultiTarget;
using Quest.Schema.Common.Facade.Interfaces.Operations;
using Quest.Schema.Common.Facade.Interfaces.Operations.Base;
using Quest.Schema.Common.Interfaces;
using Quest.Schema.Common.Interfaces.Actions;
using Quest.Schema.Common.Interfaces.Compare;
using Quest.Schema.Common.Interfaces.Exceptions;
using Quest.Schema.Common.Interfaces.Options;
using Quest.Schema.Common.Interfaces.Sources;
using Quest.Schema.Common.Interfaces.SyncObjects;
using Quest.Schema.Common.Interfaces.Tree.Search;
using Quest.Schema.Common.Interfaces.Viewer;
using Quest.Schema.Facade;
using Quest.Shared;
using Quest.Shared.Data;

namespace Quest.Schema.Common.Facade.Example
{
    public static class Program
    {
        private const ProviderPlatforms Platform = ProviderPlatforms.Oracle;

        public static void Main()
        {
            // The type-index map holds indexes 1 and 2, the same values the rows below pass as
            // typeIndex.
            GlobalServices.Register<SchemaService>(Platform, new SchemaService(new Dictionary<int, string> { { 1, "Table" }, { 2, "View" } }));
            GlobalServices.Register<SchemaFacadeService>(Platform, new FacadeService(Platform));

            OptionsStorage options = new OptionsStorage(Platform, false);
            options[OptionGroups.Model.Compare, "IgnoreWhitespace"] = true;
            options[OptionGroups.Model.Sync, "UseTransaction"] = false;

            FacadeOperation<CompareArguments> compare = FacadeOperationFactory.CreateOperation(CommonOperations.Compare, new CompareArguments(options), 3);
            FacadeOperation<DeployArguments> deploy = FacadeOperationFactory.CreateOperation(CommonOperations.Deploy, new DeployArguments(true, false), 5);
            // Reads the flag back through the operation's typed arguments rather than from the
            // options object directly.
            PrintOperation(compare, "IgnoreWhitespace = " + compare.ArgumentsTyped.Options[OptionGroups.Model.Compare, "IgnoreWhitespace"]);
            PrintOperation(deploy, "UseTransaction = " + deploy.ArgumentsTyped.UseTransaction);

            WorkDatabase dev = new WorkDatabase(1, new Connection("HR@DEV"));
            WorkDatabase prod = new WorkDatabase(2, new Connection("HR@PROD"));
            WorkDatabasesCollection databases = new WorkDatabasesCollection(Platform, 2) { dev, prod };
            // RunScriptException wraps a DbException subclass with a script location, and
            // ErrorException wraps that in turn, giving a two-level inner chain.
            Exception failure = new ErrorException("Deploy failed", new RunScriptException(new ScriptFailure("ORA-00942: table or view does not exist at line 4"), 20, new ScriptLocation("HR.EMPLOYEES", 1)));
            // Both results carry the deploy operation's index, so they describe the same operation
            // on different databases.
            dev.AddOperationResult(new OperationResult(deploy.Info.Index, ResultValue.Success, DateTime.Now, null));
            prod.AddOperationResult(new OperationResult(deploy.Info.Index, ResultValue.Fail, DateTime.Now, failure));

            // Merging both databases' results gives the combiner one Success and one Fail to
            // reduce.
            List<OperationResult> results = new List<OperationResult>(dev.OperationResults);
            results.AddRange(prod.OperationResults);
            Console.WriteLine();
            Console.WriteLine("Deploy on all databases: " + OperationResult.GetResultFromOperationResultCollection(results));
            Console.Write(databases.GenerateExceptionMessage());
            // prod holds only the failed deploy result, whose exception is the nested failure
            // built above.
            foreach (ResultError error in ResultError.GetResultErrors(Platform, prod.LastOperationResult.Exception))
            {
                Console.WriteLine("{0} error: {1} / {2} (line {3}, {4})", error.ErrorType, error.Header, error.Message, error.LineError, error.Location);
            }

            // Fully qualified because inside the Quest.Schema.Common.Facade namespace the bare
            // name Facade resolves to that namespace; the four rows cover four different compare
            // statuses.
            IFacade facade = new Quest.Schema.Facade.Facade(Platform, new List<SelectedRowObject<PairModelTreeViewNodeContent>>
            {
                Row("EMPLOYEES", FacadeService.TopLevel, 1, CompareStatuses.Equal),
                Row("DEPARTMENTS", FacadeService.TopLevel, 1, CompareStatuses.NonEqual),
                Row("EMP_DETAILS", FacadeService.TopLevel, 2, CompareStatuses.InSource),
                Row("SALARY", 1, 1, CompareStatuses.TargetNewer)
            });

            // Filled by IsEqual through its out parameter and printed right after it.
            string message;
            List<ComparedObject> objects = facade.GetComparedObjects(false);
            Console.WriteLine();
            Console.Write("Compared objects:" + Environment.NewLine + objects.ToString(Platform));
            Console.WriteLine("Equal: {0}", objects.IsEqual(Platform, out message));
            Console.Write("Not equal: " + message);

            try
            {
                // Only ArgumentException is caught here; any other exception type propagates out
                // of Main.
                new SourcesArguments(new SourceInfoCollection(), options);
            }
            catch (ArgumentException e)
            {
                Console.WriteLine();
                Console.WriteLine("Sources refused: " + e.Message);
            }
        }

        /// <summary>
        /// Takes the base Operation type so both generic operations can be passed.
        /// </summary>
        private static void PrintOperation(Operation operation, string argument)
        {
            Console.WriteLine("{0} (index {1}, multi-database: {2}, weight {3}): {4}",
                operation.Info.Name, operation.Info.Index, operation.Info.Content.IsMultiDatabaseOperation, operation.ProcessWeight, argument);
        }

        /// <summary>
        /// Each row's tree node is keyed by the fixed schema "HR" plus the object name.
        /// </summary>
        private static SelectedRowObject<PairModelTreeViewNodeContent> Row(string name, byte levelCode, int typeIndex, CompareStatuses status)
        {
            return new SelectedRowObject<PairModelTreeViewNodeContent>(
                new TreeViewNode(levelCode, new SearchLevels<string>("HR", name)), new PairModelTreeViewNodeContent(typeIndex, status, true), true);
        }

        /// <summary>
        /// DbException is abstract, so this subclass supplies a concrete instance carrying only a
        /// message.
        /// </summary>
        private sealed class ScriptFailure : DbException
        {
            public ScriptFailure(string message)
                : base(message)
            {
            }
        }
    }
}
