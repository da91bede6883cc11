/*
 * Overflow error whose message names the value, the target type and that type's minimum and
 * maximum; its stack trace is trimmed through CommonHelpers.TrimStackTrace.
 */
using System;
using UnityEngine;

public class OverflowValueException : OverflowException
{
	internal OverflowValueException(string value, string typeName, string minValue, string maxValue) : base(string.Concat(new string[]
	{
		LiteralText.bsh(""),
		value,
		LiteralText.bsh(""),
		typeName,
		LiteralText.bsh(""),
		minValue,
		LiteralText.bsh("Yi4="),
		maxValue,
		LiteralText.bsh("EQ==")
	}))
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
