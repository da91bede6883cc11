/*
 * Argument error whose parameter name is fixed by LiteralText.bsi; its stack trace is trimmed via
 * CommonHelpers.TrimStackTrace.
 */
using System;
using UnityEngine;

public class ArgumentMessageException : ArgumentException
{
	internal ArgumentMessageException(string message) : base(message, LiteralText.bsi("aGV5"))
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
