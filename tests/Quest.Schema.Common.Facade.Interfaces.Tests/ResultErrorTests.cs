/*
 * Checks how ResultError turns each exception inside a MultiException into a typed error with a
 * header, a message and a line. The cases cover warnings and errors wrapping script failures, a
 * BCP failure, a bare database exception and a plain exception.
 */
using System;
using System.Collections.Generic;
using Quest.Schema.Common.Facade.Interfaces.Exceptions;
using Quest.Schema.Common.Facade.Interfaces.MultiTarget;
using Quest.Schema.Common.Interfaces.Actions;
using Quest.Schema.Common.Interfaces.Exceptions;
using Quest.Shared;
using Quest.Shared.Data;
using Xunit;

namespace Quest.Schema.Common.Facade.Interfaces.Tests
{
    public class ResultErrorTests
    {
        [Fact]
        public void GetResultErrors_TypesEachExceptionOfMultiException()
        {
            ScriptLocation location = new ScriptLocation("HR.EMPLOYEES", 12);
            MultiException exception = new MultiException(
                new WarningException("Run warning", new RunScriptException(new TestDbException("Invalid column at line 3"), 10, location)),
                new ErrorException("Run error", new RunScriptException(new TestDbException("Table not found at line 1"), 0, ScriptLocation.Empty)),
                new WarningException("Run warning", new RunScriptException(null, 0, ScriptLocation.Empty)),
                new ErrorException("Run error", new BCPException("bcp exited with code 1", null)),
                new TestDbException("Deadlock at line 7"),
                new InvalidOperationException("Out of disk"));

            // Six exceptions yield five errors: the warning whose RunScriptException has no inner
            // database exception produces no entry, as the expected list shows.
            List<ResultError> errors = new List<ResultError>(ResultError.GetResultErrors(TestServices.Platform, exception));

            Assert.Equal(5, errors.Count);
            AssertError(errors[0], ErrorTypes.ScriptWarning, "Script error at line 13", "Invalid column at line 3", 13);
            Assert.Equal(location, errors[0].Location);
            AssertError(errors[1], ErrorTypes.ScriptError, "Script error at line 1", "Table not found at line 1", 1);
            AssertError(errors[2], ErrorTypes.RunError, "BCP exception", "bcp exited with code 1", 0);
            AssertError(errors[3], ErrorTypes.ApplicationError, "Script error at line 7", "Deadlock at line 7", 7);
            Assert.Equal(ScriptLocation.Empty, errors[3].Location);
            AssertError(errors[4], ErrorTypes.ApplicationError, "Application exception", "Out of disk", 0);
        }

        private static void AssertError(ResultError error, ErrorTypes type, string header, string message, int line)
        {
            Assert.Equal(type, error.ErrorType);
            Assert.Equal(header, error.Header);
            Assert.Equal(message, error.Message);
            Assert.Equal(line, error.LineError);
        }
    }
}
