/// <summary>
/// Builds the argument exceptions thrown when JSON text cannot be parsed, and its only constructor
/// is private, so every instance comes from one of the static factories. Each factory ends the
/// message with the suffix from FormatMessage. ErrorWithSettings takes that suffix's label from
/// JsonFormatOptions, and the other factories take it from the ParserHost. The reader-based
/// factories also add the reader's location, and the context variants add a GetSnippet excerpt of
/// 16 or 32 characters. The StackTrace getter returns the base trace after passing it through
/// CommonHelpers.TrimStackTrace.
/// </summary>
public class JsonParseException : System.ArgumentException
{
	private JsonParseException(string message) : base(message)
	{
	}

	internal static JsonParseException ErrorWithSettings(string message, JsonFormatOptions options)
	{
		string value = message + SettingsInfo(options);
		return new JsonParseException(value);
	}

	internal static JsonParseException ErrorWithReader(string message, ParserHost host)
	{
		CharReader reader = host.GetReader();
		string value = message + LiteralText.bsn("MS0g") + reader.GetLocation() + ReaderInfo(host);
		return new JsonParseException(value);
	}

	internal static JsonParseException ErrorWithReaderContext(string message, ParserHost host)
	{
		CharReader reader = host.GetReader();
		string value = message + LiteralText.bso("qS0g") + reader.GetLocation() + LiteralText.bso("pSBuZWFyOiA=") + reader.GetSnippet(32) + ReaderInfo(host);
		return new JsonParseException(value);
	}

	internal static JsonParseException ErrorWithContext(ParserHost host)
	{
		CharReader reader = host.GetReader();
		string value = LiteralText.bsp("") + reader.GetLocation() + LiteralText.bsp("nCBuZWFyOiA=") + reader.GetSnippet(16) + ReaderInfo(host);
		return new JsonParseException(value);
	}

	internal static JsonParseException ErrorWithLongContext(ParserHost host)
	{
		CharReader reader = host.GetReader();
		string value = LiteralText.bsq("") + reader.GetLocation() + LiteralText.bsq("FSBuZWFyOiA=") + reader.GetSnippet(32) + ReaderInfo(host);
		return new JsonParseException(value);
	}

	/// <summary>
	/// A null host still produces a suffix, built from a null label, so the factories never need
	/// their own null check on the label source.
	/// </summary>
	private static string ReaderInfo(ParserHost host)
	{
		if (host != null)
		{
			return FormatMessage(host.GetLabel());
		}
		return FormatMessage(null);
	}

	/// <summary>
	/// The JArray parse entry points also call this to add settings to their null-argument
	/// messages, which is why it is internal rather than private.
	/// </summary>
	internal static string SettingsInfo(JsonFormatOptions options)
	{
		if (options != null)
		{
			return FormatMessage(options.Label);
		}
		return FormatMessage(null);
	}

	/// <summary>
	/// Both label sources end here, so the suffix format lives in one place; the label may be null.
	/// </summary>
	internal static string FormatMessage(string label)
	{
		return CommonHelpers.FormatKeyValue(label, LiteralText.bsr("a2Fyc2U="));
	}

	public override string StackTrace
	{
		get
		{
			return CommonHelpers.TrimStackTrace(base.StackTrace);
		}
	}
}
