/*
 * Deploy arguments that also carry the script text to run, alongside the transaction and
 * invalid-object flags handled by DeployArguments.
 */
using System;
using Quest.Schema.Common.Interfaces.Scripting;

namespace Quest.Schema.Common.Facade.Interfaces.Operations
{
	[Serializable]
	public sealed class DeployScriptArguments : DeployArguments
	{
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private readonly ScriptTextStorage m_script;
		
		/// <summary>
		/// Plain text is wrapped through ScriptTextStorage.Create, so both constructors store a
		/// ScriptTextStorage.
		/// </summary>
		public DeployScriptArguments(String script, Boolean useTransaction, Boolean ignoreInvalidObjects)
			: this(ScriptTextStorage.Create(script), useTransaction, ignoreInvalidObjects)
		{ }

		public DeployScriptArguments(ScriptTextStorage script, Boolean useTransaction, Boolean ignoreInvalidObjects)
			: base(useTransaction, ignoreInvalidObjects)
		{
			m_script = script;
		}

		public ScriptTextStorage Script
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return m_script;
			}
		}
	}
}
