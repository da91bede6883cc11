/*
 * The base of JSON values. ToJsonString builds an IndentWriter from the given options or the
 * defaults, lets the subclass write itself into it, and returns the text.
 */
using System;

public abstract class JsonValue
{
	public virtual string ToJsonString()
	{
		return this.ToJsonString(new JsonWriterOptions());
	}

	public virtual string ToJsonString(JsonWriterOptions options)
	{
		IndentWriter writer = new IndentWriter(options);
		this.WriteTo(writer);
		return writer.ToText();
	}

	internal abstract void WriteTo(IndentWriter writer);

	internal abstract object ConvertTo(Type type, string name, JsonReaderOptions options);
}
