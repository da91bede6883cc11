public class JsonWriterOptions
{
	public enum JsonIndentMode
	{
		Default,
		Indented,
		Verbose
	}

	public bool Strict = false;

	public bool AllowNaN = false;

	public int IndentSize = 2;

	public bool Indented = false;

	public JsonIndentMode Mode = JsonIndentMode.Default;
}
