namespace Quest.Schema.Common.Facade.Interfaces.MultiTarget
{
	public enum ErrorTypes
	{
		/// <summary>
		/// None is zero, the default value of an unset ErrorTypes.
		/// </summary>
		None = 0,
		ApplicationError,
		RunError,
		ScriptError,
		ScriptWarning,
		RunWarning
	}
	
	///<summary>
	///result of operation (multi target)
	///</summary>	
	public interface IResulting
	{
		ResultValue Result { get; }
	}
}
