/*
 * Turns exceptions into a flat, lazily produced sequence of ResultError records, each holding an
 * error type, header, message, line number, script location and source exception. GetResultErrors
 * unwraps MultiException recursively and classifies WarningException and ErrorException by their
 * inner exception. GetErrors then picks the record shape by exception kind, asking the platform's
 * SchemaService whether it is a script execution failure. GetTypedSqlErrors emits one record per
 * execution message the service reports. Every method is an iterator, so nothing runs, including
 * the service lookup, until the result is enumerated.
 */
using System;
using System.Collections.Generic;
using Quest.Schema.Common.Facade.Interfaces.Exceptions;
using Quest.Schema.Common.Interfaces;
using Quest.Schema.Common.Interfaces.Actions;
using Quest.Schema.Common.Interfaces.Exceptions;
using Quest.Shared;
using Quest.Shared.Data;

namespace Quest.Schema.Common.Facade.Interfaces.MultiTarget
{
	/// <summary>
	/// Contains information about operation errors (warnings and exceptions).
	/// </summary>
	[Serializable]
	public class ResultError
	{
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private readonly String m_Header;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private readonly String m_Message;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private readonly Int32 m_LineError;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private readonly ErrorTypes m_ErrorType;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private readonly ScriptLocation m_location;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private readonly Int32 m_insideChunkLineNumber;

		/// <summary>
		/// The exception the record was built from; it is stored exactly as the caller passed it.
		/// </summary>
		private readonly Exception m_exception;

		/// <summary>
		/// Used for errors with no script position: the line is 0 and the location is
		/// ScriptLocation.Empty.
		/// </summary>
		public ResultError(ErrorTypes errorType, String header, String message, Exception ex)
			: this(errorType, header, message, 0, ScriptLocation.Empty, ex)
		{
		}

		/// <summary>
		/// Stores every value as given, with no validation.
		/// </summary>
		public ResultError(ErrorTypes errorType, String header, String message, Int32 lineError, ScriptLocation location, Exception ex)
		{
			m_ErrorType = errorType;
			m_LineError = lineError;
			m_Message = message;
			m_Header = header;
			m_location = location;
			m_exception = ex;
		}

		public String Header
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return m_Header;
			}
		}

		public ErrorTypes ErrorType
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return m_ErrorType;
			}
		}

		public String Message
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return m_Message;
			}
		}

	    public Exception Exception
	    {
	        get { return m_exception; }
	    }

	    /// <summary>
		/// Original code line number, not its number in script (with info header).
		/// </summary>
		public Int32 LineError
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return m_LineError;
			}
		}

        public ScriptLocation Location
        {
            get { return m_location; }
        }

	    /// <summary>
		/// Converts exception to collection of ResultError objects.
		/// </summary>
		public static IEnumerable<ResultError> GetResultErrors(ProviderPlatforms platform, System.Exception exception)
		{
			// A null exception yields an empty sequence rather than throwing.
			if (!ReferenceEquals(exception, null))
			{
                // Each inner exception goes through the same rules, so nested MultiExceptions
                // flatten in their original order.
                if (exception is MultiException)
				{
					foreach (System.Exception ex in ((MultiException)exception).Exceptions)
					{
						foreach (ResultError re in GetResultErrors(platform, ex))
						{
							yield return re;
						}
					}
				}
				else
				{
                    // Warning and error wrappers contribute only their InnerException, typed as
                    // RunWarning or RunError; a wrapper with no inner exception yields nothing.
                    // Any other exception is classified as an ApplicationError.
                    if (exception is WarningException)
						foreach (ResultError re in GetErrors(platform, ErrorTypes.RunWarning, exception.InnerException))
					{
						yield return re;
					}
                    else if (exception is ErrorException)
						foreach (ResultError re in GetErrors(platform, ErrorTypes.RunError, exception.InnerException))
					{
						yield return re;
					}
					else
						foreach (ResultError re in GetErrors(platform, ErrorTypes.ApplicationError, exception))
					{
						yield return re;
					}
				}
			}
		}

        private static IEnumerable<ResultError> GetErrors(ProviderPlatforms platform, ErrorTypes type, System.Exception exception)
		{
			// If the wrapper's InnerException is null, no records are produced.
			if (!ReferenceEquals(exception, null))
			{
                // Resolved once per call, when enumeration starts, from the platform passed down
                // by GetResultErrors.
                SchemaService service = GlobalServices.Get<SchemaService>(platform);
                // Run-level types become script-level ones; for example, a WarningException
                // wrapping a RunScriptException gives ScriptWarning. ApplicationError has no case,
                // so it passes through unchanged.
                if (exception is RunScriptException)
				{
					switch (type)
					{
						case ErrorTypes.RunError:
							type = ErrorTypes.ScriptError;
							break;
						case ErrorTypes.RunWarning:
							type = ErrorTypes.ScriptWarning;
							break;
					}

					RunScriptException ex = (RunScriptException) exception;

					// A RunScriptException with no inner exception yields no records.
					if (!ReferenceEquals(ex.Exception, null))
					{
						// Passes the wrapper's LineShift and Location along, so every message from
						// this script chunk carries that location.
						foreach (ResultError re in GetTypedSqlErrors(service, ex.Exception, type, ex.LineShift, ex.Location))
						{
							yield return re;
						}
					}
				}
                else if (service.IsScriptExecutionException(exception))
				{
					// The platform service decides what counts as a script execution failure.
					// These records get a zero line shift and an empty location.
					foreach (ResultError re in GetTypedSqlErrors(service, exception, type))
					{
						yield return re;
					}
				}
				else if (exception is BCPException)
				{
					// BCP failures keep the incoming type, for example RunError, and become a
					// single record with a fixed header.
					yield return new ResultError(type, "BCP exception", exception.Message, exception);
				}
				else
				{
					// Anything unrecognised is forced to ApplicationError whatever type was
					// passed, so a WarningException around an unknown exception is not reported as
					// a warning.
					yield return new ResultError(ErrorTypes.ApplicationError, "Application exception", exception.Message, exception);
				}
			}
		}

		private static IEnumerable<ResultError> GetTypedSqlErrors(SchemaService service, System.Exception sqlException, ErrorTypes errorType)
		{
			// Overload for exceptions that have no line shift and no script location.
			return GetTypedSqlErrors(service, sqlException, errorType, 0, ScriptLocation.Empty);
		}

		private static IEnumerable<ResultError> GetTypedSqlErrors(SchemaService service, System.Exception sqlException, ErrorTypes errorType, Int32 lineShift, ScriptLocation location)
		{
			if (!ReferenceEquals(sqlException, null))
			{
                foreach (ExecutionMessage msg in service.GetScriptExecutionMessages(sqlException, lineShift))
				{
					// The header takes msg.Message and the Message property takes msg.RawMessage.
					// Every record from one exception shares that same exception object.
					yield return new ResultError(errorType, msg.Message, msg.RawMessage, msg.LineNumber, location, sqlException);
				}
			}
		}
	}
}
