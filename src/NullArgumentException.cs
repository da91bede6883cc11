/*
 * Null argument error taking the parameter name and then the message; its stack trace is trimmed
 * by CommonHelpers.TrimStackTrace.
 */
using System;
using UnityEngine;

public class NullArgumentException : ArgumentNullException
{
	internal NullArgumentException(string paramName, string message) : base(paramName, message)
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
