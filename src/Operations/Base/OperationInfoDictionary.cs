/*
 * A sealed, named dictionary of OperationInfo<TContent> keyed by Byte, which may be layered over
 * any number of base dictionaries passed to InfoDictionaryBase.
 */
using System;

using Quest.Shared.Dictionary;

namespace Quest.Schema.Common.Facade.Interfaces.Operations.Base
{
	public sealed class OperationInfoDictionary<TContent> : InfoDictionaryBase<Byte,OperationInfo<TContent>>
		where TContent : OperationInfoContent
	{
		public OperationInfoDictionary(String name, params InfoDictionaryBase<Byte,OperationInfo<TContent>>[] baseDictionaries)
			: base(name,baseDictionaries)
		{
		}
	}
}
