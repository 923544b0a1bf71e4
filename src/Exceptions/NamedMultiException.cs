/*
 * An exception that carries several inner exceptions, each under a key of type TKey. The pairs are
 * copied into the exception's own dictionary at construction. GetObjectData writes that dictionary
 * under one serialization name, and the serialization constructor reads it back under the same
 * name.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Diagnostics;

namespace Quest.Schema.Common.Facade.Interfaces.Exceptions
{
	/// <summary>
	/// Exception consisted of some others exceptions
	/// </summary>
	[Serializable]
	public sealed class NamedMultiException<TKey> : ApplicationException
	{
		private static class SerializationNames
		{
			public const String Exceptions = "exceptions";
		}
		
		/// <summary>
		/// Ctor
		/// </summary>
		private NamedMultiException()
			: base("Named multi exception")
		{
			
		}

		/// <summary>
		/// Ctor with initialization
		/// </summary>
		public NamedMultiException(IEnumerable<KeyValuePair<TKey, Exception>> exceptions)
			: this()
		{
			// The null check runs before the dictionary is created, so a null argument never
			// yields a half-built exception.
			if (ReferenceEquals(exceptions, null) == true)
			{
				throw new ArgumentNullException("exceptions");
			}

			this.m_exceptions = new Dictionary<TKey, Exception>();

			foreach (KeyValuePair<TKey, Exception> exception in exceptions)
			{
				// Dictionary.Add throws ArgumentException on a duplicate key, so the input pairs
				// must have distinct keys; a null key makes Add throw as well.
				this.m_exceptions.Add(exception.Key, exception.Value);
			}
		}
		
		/// <summary>
		/// Used for serialization
		/// </summary>
		public NamedMultiException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
			// This reads back the entry that GetObjectData stores under the same name.
			this.m_exceptions = (Dictionary<TKey, Exception>)info.GetValue(SerializationNames.Exceptions, typeof(Dictionary<TKey, Exception>));
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly Dictionary<TKey, Exception> m_exceptions;

		public Dictionary<TKey, Exception> Exceptions
		{
			[DebuggerStepThrough]
			get
			{
				// This returns the stored dictionary itself, so callers can change its contents.
				return this.m_exceptions;
			}
		}
			
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// The base data is written first, then the keyed exceptions are added under the name
			// that the serialization constructor expects.
			base.GetObjectData(info, context);
			
			info.AddValue(SerializationNames.Exceptions, this.Exceptions, typeof(Dictionary<TKey, Exception>));
		}

	}
}
