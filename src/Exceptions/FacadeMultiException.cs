/*
 * Gathers several exceptions into one, each stored under a key of type TKey. The dictionary
 * survives serialization through a matching pair of GetObjectData and the deserialization
 * constructor.
 */
using System;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace Quest.Schema.Common.Facade.Interfaces.Exceptions
{
  /// <summary>
  /// Несколько ошибок при работе фасадов
  /// </summary>
  [Serializable]
  public sealed class FacadeMultiException<TKey> : ApplicationException
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly Dictionary<TKey, Exception> m_exceptions;

    /// <summary>
    /// The dictionary is stored by reference, not copied, so later changes by the caller show
    /// through Exceptions; null is accepted.
    /// </summary>
    public FacadeMultiException(Dictionary<TKey, Exception> exceptions)
    {
      m_exceptions = exceptions;
    }

    /// <summary>
    /// Reads the dictionary back under the same name GetObjectData writes, so both must keep using
    /// SerializationNames.Exceptions.
    /// </summary>
    public FacadeMultiException(SerializationInfo info, StreamingContext context)
      : base(info, context)
    {
      m_exceptions = (Dictionary<TKey, Exception>)info.GetValue(SerializationNames.Exceptions, typeof(Dictionary<TKey, Exception>));
    }

    public IDictionary<TKey, Exception> Exceptions
    {
      [DebuggerStepThrough]
      get { return m_exceptions; }
    }

    public override void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      // The base call saves the standard exception fields alongside the dictionary.
      base.GetObjectData(info, context);
      info.AddValue(SerializationNames.Exceptions, this.Exceptions, typeof(Dictionary<TKey, Exception>));
    }

    private static class SerializationNames
    {
      public const string Exceptions = "exceptions";
    }
  }
}
