/*
 * Represents the JSON null value. Every instance equals every other and hashes to the same
 * constant, and WriteTo and ReadNull write or match a fixed literal. ConvertTo yields a C# null
 * unless the target is one of the listed numeric or bool value types, which cannot hold null.
 */
using System;

public class JsonNull : JsonValue
{
	private const string NullValue = "null";

	public JsonNull()
	{
	}

	public override string ToString()
	{
		return LiteralText.bug("");
	}
	
	public override bool Equals(object obj)
	{
		if (obj == null)
		{
			return false;
		}
		if (!(obj is JsonNull))
		{
			return false;
		}
		return true;
	}

	public override int GetHashCode()
	{
		return 101;
	}

	internal override void WriteTo(IndentWriter writer)
	{
		writer.WriteText(LiteralText.buh(""));
	}

	internal static JsonNull ReadNull(ParserHost host)
	{
		CharReader reader = host.GetReader();
		if (reader.MatchesText(LiteralText.bui("").Substring(1)))
		{
			return new JsonNull();
		}
		throw JsonParseException.ErrorWithReaderContext(LiteralText.bui(""), host);
	}

	internal override object ConvertTo(Type type, string name, JsonReaderOptions options)
	{
		// Nullable types such as int? are not in this list, so they receive null.
		if (type == typeof(float) || type == typeof(double) || type == typeof(decimal) || type == typeof(int) || type == typeof(long) || type == typeof(short) || type == typeof(byte) || type == typeof(uint) || type == typeof(ulong) || type == typeof(ushort) || type == typeof(sbyte) || type == typeof(bool))
		{
			throw ReflectionArgumentException.CreateWrongValue(this, type, name);
		}
		return null;
	}
}
