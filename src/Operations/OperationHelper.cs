/*
 * Holds the order-index constant -1, which lies below every zero-based index.
 */
using System;
using Quest.Schema.Common.Facade.Interfaces.Operations.Base;

namespace Quest.Schema.Common.Facade.Interfaces.Operations
{
	public static class OperationHelper
	{
		public const Int32 NoneOperationOrderIndex = -1;
	}
}
