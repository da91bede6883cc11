/*
 * Argument error carrying a message and a parameter name; its stack trace is trimmed by
 * CommonHelpers.TrimStackTrace.
 */
using System;
using UnityEngine;

public class ArgumentValueException : ArgumentException
{
	internal ArgumentValueException(string message, string paramName) : base(message, paramName)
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
