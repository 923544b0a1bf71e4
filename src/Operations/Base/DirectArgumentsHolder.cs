/*
 * Wraps an argument object that already exists, so ArgumentsTyped hands back that same instance.
 */
using System;
using System.Diagnostics;

namespace Quest.Schema.Common.Facade.Interfaces.Operations.Base
{
  [Serializable]
  public class DirectArgumentsHolder<T> : ArgumentsHolder<T>
    where T : Arguments
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly T m_arguments;

    public DirectArgumentsHolder(T arguments)
    {
      // Rejecting null here means ArgumentsTyped never returns null; ReferenceEquals sidesteps any
      // overloaded equality on T.
      if (object.ReferenceEquals(arguments, null)) throw new ArgumentNullException("arguments");

      m_arguments = arguments;
    }

    public override T ArgumentsTyped
    {
      [DebuggerStepThrough]
      get { return m_arguments; }
    }
  }
}
