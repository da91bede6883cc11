/*
 * Format error whose message wraps the bad value, with a detail appended in the two-argument form;
 * its stack trace is trimmed.
 */
using System;
using UnityEngine;

public class BadFormatException : FormatException
{
	internal BadFormatException(string value, string detail) : base(LiteralText.bsf("") + value + LiteralText.bsf("") + detail)
	{
	}

	internal BadFormatException(string value) : base(LiteralText.bsg("") + value + LiteralText.bsg(""))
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
