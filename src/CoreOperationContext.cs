/*
 * Keeps one shared context per TContent type: a derived class registers an instance through
 * Initialize, and Instance returns it, or null until then.
 */
using System;

using Quest.Schema.Common.Facade.Interfaces.Operations.Base;

namespace Quest.Schema.Common.Facade.Interfaces
{
	public abstract class CoreOperationContext<TContent>
		where TContent : OperationInfoContent
	{
		private static CoreOperationContext<TContent> ms_instance = null;
		
		protected static void Initialize(CoreOperationContext<TContent> context)
		{
			if(object.ReferenceEquals(context,null))
			{
				throw new ArgumentNullException("context");
			}
			
			// A later call replaces the earlier instance; the field is static per closed generic
			// type, so contexts for different TContent types stay separate.
			ms_instance = context;
		}
		
		public abstract OperationInfoDictionary<TContent> Infos
		{
			get;
		}
		
		public static CoreOperationContext<TContent> Instance
		{
			get
			{
				return ms_instance;
			}
		}
	}
}
