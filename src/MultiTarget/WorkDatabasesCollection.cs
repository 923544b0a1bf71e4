using System;
using System.Collections.Generic;
using System.Text;
using Quest.Schema.Common.Interfaces;
using Quest.Shared;
using Quest.Shared.Data;

namespace Quest.Schema.Common.Facade.Interfaces.MultiTarget
{
	/// <summary>
	/// Contains collection of workdatabases.
	/// </summary>
	[Serializable]
	public class WorkDatabasesCollection : IEnumerable<WorkDatabase>
	{
		/// <summary>
		/// Two indexes over the same databases, by name and by id; Add fills both, and Count and
		/// enumeration use the id index.
		/// </summary>
		private readonly Dictionary<String, WorkDatabase> m_dictName;
		private readonly Dictionary<Int32, WorkDatabase> m_dictId;

        private readonly ProviderPlatforms m_platform;

        /// <summary>
        /// Initializes new instance of collection of workdatabases
        /// </summary>
        /// <param name="capacity">Capacity of collection</param>
        public WorkDatabasesCollection(ProviderPlatforms platform, Int32 capacity)
        {
            m_platform = platform;
            m_dictId = new Dictionary<Int32, WorkDatabase>(capacity);
            m_dictName = new Dictionary<String, WorkDatabase>(capacity);
        }

        /// <summary>
		/// Gets the number of workdatabases.
		/// </summary>
		public Int32 Count
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return m_dictId.Count;
			}
		}

		/// <summary>
		/// Gets the workdatabase with the specified repository ID.
		/// </summary>
		public WorkDatabase this[Int32 repositoryId]
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				// An unknown id throws KeyNotFoundException.
				return m_dictId[repositoryId];
			}
		}

		/// <summary>
		/// Lazy: an unknown index throws only when enumeration reaches it.
		/// </summary>
		public IEnumerable<WorkDatabase> GetDatabases(IList<Int32> indexes)
		{
			foreach (Int32 index in indexes)
			{
				yield return this[index];
			}
		}

		/// <summary>
		/// Gets the workdatabase with the specified repository name.
		/// </summary>
		public WorkDatabase this[String name]
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return m_dictName[name];
			}
		}

		/// <summary>
		/// Gets connections by the specified repository indexes.
		/// </summary>
		/// <param name="repositoryIndexes">Repository indexes.</param>
		public IList<IScriptRunner> GetConnections(IList<Int32> repositoryIndexes)
		{
			// Every index is resolved before returning, so an unknown one throws here; the result
			// is a read-only wrapper.
			List<IScriptRunner> connections = new List<IScriptRunner>(repositoryIndexes.Count);

			foreach (Int32 index in repositoryIndexes)
			{
				connections.Add(this[index].Conn);
			}

			return connections.AsReadOnly();
		}

		/// <summary>
		/// Adds the specified workdatabase to the collection.
		/// </summary>
		public void Add(WorkDatabase db)
		{
			// Both the id and the name must be new; Dictionary.Add throws on a duplicate.
			m_dictId.Add(db.Id, db);
			m_dictName.Add(db.Name, db);
		}

		/// <summary>
		/// Generates the exception message.
		/// </summary>
		public String GenerateExceptionMessage()
		{
			StringBuilder builder = new StringBuilder();
			// The header is always written, so the message is never empty, even when no database
			// failed.
			builder.AppendLine("Taking of snapshots has been completed with errors:");

			foreach (WorkDatabase db in this)
			{
				ResultValue result = OperationResult.GetResultFromOperationResultCollection(db.OperationResults);
				// Databases whose combined result is Success or Canceled are left out, so a
				// canceled database is skipped even if some of its operations failed.
				if (result == ResultValue.Success || result == ResultValue.Canceled) continue;
				builder.AppendLine();
				builder.AppendLine(db.Name + ":");

				foreach (OperationResult operationResult in db.OperationResults)
				{
					// Every non-Success operation is listed, including warnings; one with a null
					// Exception adds no lines.
					if (operationResult.Result != ResultValue.Success)
					{
                        foreach (ResultError error in ResultError.GetResultErrors(m_platform, operationResult.Exception))
						{
							builder.AppendLine("  " + error.Message);
						}
					}
				}
			}
			return builder.ToString();
		}
		
		/// <summary>
		/// Returns an enumerator that iterates through a collection.
		/// </summary>
		public IEnumerator<WorkDatabase> GetEnumerator()
		{
			// Follows the id dictionary's enumeration order, which is not the order of Add calls.
			return m_dictId.Values.GetEnumerator();
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}
