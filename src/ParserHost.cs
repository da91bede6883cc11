using System;
using UnityEngine;

internal class ParserHost
{
	internal ParserHost(string text, JsonFormatOptions options)
	{
		if (options == null)
		{
			options = new JsonFormatOptions();
		}
		this.options = options;
		this.reader = new CharReader(text, options.Depth, this);
	}

	internal CharReader GetReader()
	{
		return this.reader;
	}

	internal bool HasNonWhitespace()
	{
		return this.reader.HasNonWhitespaceLeft();
	}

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

	internal bool GetFlag()
	{
		return this.options.Compact;
	}

	internal string GetOption()
	{
		return this.options.Label;
	}

	private JsonFormatOptions options;

	private CharReader reader;
}
