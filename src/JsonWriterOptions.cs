/// <summary>
/// Holds JSON writer settings. The defaults are compact output, no NaN, an indent size of 2,
/// unescaped slashes and Default mode.
/// </summary>
public class JsonWriterOptions
{
	public enum JsonIndentMode
	{
		Default,
		Indented,
		Verbose
	}

	public bool PrettyPrint = false;

	public bool AllowNaN = false;

	public int IndentSize = 2;

	public bool EscapeSlashes = false;

	public JsonIndentMode Mode = JsonIndentMode.Default;
}
