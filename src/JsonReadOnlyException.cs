/// <summary>
/// Thrown by mutators of frozen containers, and its stack trace is trimmed through
/// CommonHelpers.TrimStackTrace.
/// </summary>
public class JsonReadOnlyException : System.Exception
{
	internal JsonReadOnlyException(string message) : base(message)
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
