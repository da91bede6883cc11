/*
 * Holds a non-null string as a JSON value. Writing escapes it into a quoted literal, and reading
 * decodes a string body after its opening quote. Conversion yields the raw string, but only for a
 * string target. Equality and the hash follow the raw text.
 */
using System;
using System.Globalization;
using System.Text;

namespace Leguar.TotalJSON
{
	public class JString : JsonValue
	{
		private string value;

		public JString(string value)
		{
			if (value == null)
			{
				// Null is refused here, so every member can use value without a check.
				throw new NullArgumentException("value", "Value of JString can not be null");
			}
			this.value = value;
		}

		public string RawValue()
		{
			return value;
		}

		public override bool Equals(object obj)
		{
			// Two JStrings are equal when their texts match ordinally; any other object, a plain
			// string included, is not equal.
			return obj is JString && ((JString)obj).RawValue() == value;
		}

		public override int GetHashCode()
		{
			return value.GetHashCode();
		}

		internal override void WriteTo(IndentWriter writer)
		{
			WriteEscaped(writer, value);
		}

		internal static void WriteEscaped(IndentWriter writer, string text)
		{
			StringBuilder builder = new StringBuilder("\"");
			foreach (char c in text)
			{
				switch (c)
				{
					case '"': builder.Append("\\\""); break;
					case '\\': builder.Append("\\\\"); break;
					// A slash is escaped only when the writer's option asks for it, so "a/b"
					// becomes either a\/b or a/b.
					case '/': builder.Append(writer.EscapesSlashes() ? "\\/" : "/"); break;
					case '\b': builder.Append("\\b"); break;
					case '\f': builder.Append("\\f"); break;
					case '\n': builder.Append("\\n"); break;
					case '\r': builder.Append("\\r"); break;
					case '\t': builder.Append("\\t"); break;
					default:
						if (c < ' ' || c > '~')
						{
							builder.Append("\\u").Append(((int)c).ToString("x4", CultureInfo.InvariantCulture));
						}
						else
						{
							builder.Append(c);
						}
						break;
				}
			}
			writer.WriteText(builder.Append('"').ToString());
		}

		/// <summary>
		/// Expects the opening quote to be consumed already, reads up to the first unescaped quote,
		/// and returns the decoded text. Raw control characters are kept as they are.
		/// </summary>
		internal static string ReadStringBody(ParserHost host)
		{
			CharReader reader = host.GetReader();
			StringBuilder builder = new StringBuilder();
			while (true)
			{
				char c = reader.ReadChar();
				if (c == '"')
				{
					return builder.ToString();
				}
				if (c != '\\')
				{
					builder.Append(c);
					continue;
				}
				c = reader.ReadChar();
				switch (c)
				{
					case '"':
					case '\\':
					case '/': builder.Append(c); break;
					case 'b': builder.Append('\b'); break;
					case 'f': builder.Append('\f'); break;
					case 'n': builder.Append('\n'); break;
					case 'r': builder.Append('\r'); break;
					case 't': builder.Append('\t'); break;
					case 'u':
						// Exactly four characters are read. Hex digits may be in either case, and
						// no sign or space is accepted; for example, "00E9" gives 233, which is é.
						string hex = new string(new char[] { reader.ReadChar(), reader.ReadChar(), reader.ReadChar(), reader.ReadChar() });
						int code;
						if (!int.TryParse(hex, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out code))
						{
							throw JsonParseException.ErrorWithReaderContext("Invalid unicode escape \"\\u" + hex + "\"", host);
						}
						// Each escape adds one UTF-16 unit, so a surrogate pair written as two
						// escapes rebuilds the original character.
						builder.Append((char)code);
						break;
					default:
						// Any other escaped letter, such as \x, throws.
						throw JsonParseException.ErrorWithReaderContext("Invalid escape \"\\" + c + "\"", host);
				}
			}
		}

		internal override object ConvertTo(Type type, string name, JsonReaderOptions options)
		{
			if (type == typeof(string))
			{
				return value;
			}
			// Any target other than string throws, and name goes into the error.
			throw ReflectionArgumentException.CreateWrongValue(this, type, name);
		}
	}
}
