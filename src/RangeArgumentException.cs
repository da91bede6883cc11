/*
 * Out-of-range argument error carrying the parameter name, its int value and a message; its stack
 * trace is trimmed through CommonHelpers.TrimStackTrace.
 */
using System;
using UnityEngine;

public class RangeArgumentException : ArgumentOutOfRangeException
{
	internal RangeArgumentException(string paramName, int actualValue, string message) : base(paramName, actualValue, message)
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
