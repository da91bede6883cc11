/*
 * Holds the parse options and the CharReader for one input. It dispatches on the first
 * non-whitespace character to the JSON, JArray, JString, JBoolean, JsonNull or JNumber readers,
 * which take the host back for further reading.
 */
using System;
using UnityEngine;
using Leguar.TotalJSON;

internal class ParserHost
{
	internal ParserHost(string text, JsonFormatOptions options)
	{
		// Null options are replaced by a default JsonFormatOptions.
		if (options == null)
		{
			options = new JsonFormatOptions();
		}
		this.options = options;
		this.reader = new CharReader(text, options.StartIndex, this);
	}

	internal CharReader GetReader()
	{
		return this.reader;
	}

	internal JsonValue ReadValue()
	{
		char c = this.reader.ReadNonWhitespace();
		switch (c)
		{
			case '{':
				return JSON.ReadObject(this, false, false, false);
			case '[':
				return JArray.ReadArray(this, false);
			case '"':
				return new JString(JString.ReadStringBody(this));
			case 't':
			case 'f':
				return JBoolean.ReadBoolean(this, c == 't');
			case 'n':
				return JsonNull.ReadNull(this);
		}
		// char.IsDigit also accepts non-ASCII decimal digits, which are handed to
		// JNumber.ReadNumber too.
		if (c == '-' || char.IsDigit(c))
		{
			return JNumber.ReadNumber(this, c);
		}
		throw JsonParseException.ErrorWithReaderContext("Unexpected character '" + c + "'", this);
	}

	internal bool HasNonWhitespace()
	{
		return this.reader.HasNonWhitespaceLeft();
	}

	/// <summary>
	/// Acts only when Visible is set: 'e' becomes 'E' and four fixed texts are swapped. When none
	/// matches, the original, unreplaced string is returned.
	/// </summary>
	internal string NormalizeExponent(string number)
	{
		if (this.options.Visible)
		{
			string text = number.Replace('e', 'E');
			if (text.Equals(LiteralText.brv("")))
			{
				return LiteralText.brv("");
			}
			if (text.Equals(LiteralText.brv("")))
			{
				return LiteralText.brv("");
			}
			if (text.Equals(LiteralText.brv("")))
			{
				return LiteralText.brv("");
			}
			if (text.Equals(LiteralText.brv("")))
			{
				return LiteralText.brv("");
			}
		}
		return number;
	}

	internal bool AllowsTrailingText()
	{
		return this.options.AllowTrailingText;
	}

	internal string GetLabel()
	{
		return this.options.Label;
	}

	private JsonFormatOptions options;

	private CharReader reader;
}
