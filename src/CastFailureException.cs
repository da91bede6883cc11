/*
 * Cast error whose message names a key or an array index, the target type name and the JSON
 * value's runtime type. Subclasses pass a finished message to the protected constructor, and the
 * stack trace is trimmed through CommonHelpers.TrimStackTrace.
 */
using System;

public class CastFailureException : InvalidCastException
{
	internal CastFailureException(string key, JsonValue value, string typeName, string suffix) : base(string.Concat(new object[]
	{
		LiteralText.bsl(""),
		key,
		LiteralText.bsl("EyB0byA="),
		typeName,
		LiteralText.bsl(""),
		value.GetType(),
		suffix
	}))
	{
	}

	internal CastFailureException(int index, JsonValue value, string typeName) : base(string.Concat(new object[]
	{
		LiteralText.bsm(""),
		index,
		LiteralText.bsm(""),
		typeName,
		LiteralText.bsm(""),
		value.GetType()
	}))
	{
	}

	protected CastFailureException(string message) : base(message)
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
