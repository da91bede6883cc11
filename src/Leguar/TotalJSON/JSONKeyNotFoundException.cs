/*
 * Key lookup error whose message is the missing key; its stack trace drops leading frames via
 * CommonHelpers.TrimStackTrace.
 */
using System.Collections.Generic;

namespace Leguar.TotalJSON
{
	public class JSONKeyNotFoundException : KeyNotFoundException
	{
		internal JSONKeyNotFoundException(string key) : base(key)
		{
		}

		public override string StackTrace
		{
			get
			{
				return CommonHelpers.TrimStackTrace(base.StackTrace);
			}
		}
	}
}
