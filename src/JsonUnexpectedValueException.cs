/// <summary>
/// Thrown when a value cannot be wrapped as a JSON value; the message embeds the value's runtime
/// type, so the value must be non-null.
/// </summary>
public class JsonUnexpectedValueException : ArgumentValueException
{
	internal JsonUnexpectedValueException(object value, string paramName) : base(LiteralText.bsu("") + value.GetType() + LiteralText.bsu("tQ=="), paramName)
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
