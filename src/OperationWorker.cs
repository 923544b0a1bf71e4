/*
 * Small helpers that classify operation results and operations.
 */
using System.Diagnostics;

namespace Quest.Schema.Common.Facade.Interfaces
{
  public static class OperationWorker
  {
    [DebuggerStepThrough]
    public static bool CheckValidOperationResult(ResultValue result)
    {
      return result == ResultValue.Success || result == ResultValue.SuccessWithWarnings;
    }

    /// <summary>
    /// Only Deploy yields true; any other operation falls to default and returns false.
    /// </summary>
    public static bool NeedReloadTargetAfterCanceledOperation(FacadeOperations operation)
    {
      switch (operation)
      {
        case FacadeOperations.Deploy:
          return true;
        default:
          return false;
      }
    }
  }
}
