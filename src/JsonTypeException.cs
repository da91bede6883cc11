/// <summary>
/// Argument exception for a value whose runtime type is not accepted; two of its constructors
/// append that value's runtime type to the message.
/// </summary>
public class JsonTypeException : System.ArgumentException
{
	internal JsonTypeException(string message) : base(message)
	{
	}

	/// <summary>
	/// The value must be non-null, because GetType is called on it while the base message is being
	/// built.
	/// </summary>
	internal JsonTypeException(string message, object value) : base(string.Concat(message, LiteralText.bss(""), value.GetType()))
	{
	}

	internal JsonTypeException(string message, object value, string paramName) : base(string.Concat(message, LiteralText.bst(""), value.GetType()), paramName)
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
