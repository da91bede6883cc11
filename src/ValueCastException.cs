/// <summary>
/// Cast error whose message is built from a value and its source and target type names, or from an
/// array index and a type name. Like its base, it drops leading stack frames via
/// CommonHelpers.TrimStackTrace.
/// </summary>
public class ValueCastException : CastFailureException
{
	internal ValueCastException(string value, string fromType, string toType) : base(string.Concat(new string[]
	{
		LiteralText.bsj(""),
		value,
		LiteralText.bsj("8yBhcyA="),
		fromType,
		LiteralText.bsj(""),
		toType
	}))
	{
	}

	internal ValueCastException(int index, string typeName) : base(string.Concat(new object[]
	{
		LiteralText.bsk(""),
		index,
		LiteralText.bsk(""),
		typeName,
		LiteralText.bsk("")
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
