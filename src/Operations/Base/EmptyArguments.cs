/*
 * The private constructor allows a single shared instance. CommonOperations declares
 * PrepareMapping, ImpactAnalysis, MakeRollbackScript and MakeBackup with this argument type.
 */
namespace Quest.Schema.Common.Facade.Interfaces.Operations.Base
{
    using System;
    using Quest.Schema.Common.Interfaces;

    /// <summary>
    ///     Arguments for operations without additional arguments
    /// </summary>
    [Serializable]
    public sealed class EmptyArguments : Arguments
    {
        #region Constructors

        private EmptyArguments()
        {
        }

        #endregion

        public static readonly EmptyArguments Instance = new EmptyArguments();
    }
}
