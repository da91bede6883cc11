/*
 * Accumulates JSON output text in a StringBuilder. When PrettyPrint is on it adds spaces after
 * separators, newlines and indentation; otherwise it writes the characters only. indentLevel is
 * shared state that both indent methods change, so opening and closing calls must balance.
 */
using System;
using System.Text;
using UnityEngine;

internal class IndentWriter
{
	internal IndentWriter(JsonWriterOptions options)
	{
		this.options = options;
		this.builder = new StringBuilder();
		if (options.PrettyPrint)
		{
			if (options.AllowNaN)
			{
				this.indentUnit = LiteralText.brq("Ng==");
			}
			else
			{
				// Uses IndentSize spaces per nesting level; for example, 2 gives two spaces.
				this.indentUnit = new string(' ', options.IndentSize);
			}
			this.indentLevel = 0;
		}
		this.newLine = this.GetNewLine();
	}

	internal void WriteChar(char c)
	{
		this.builder.Append(c);
	}

	internal void WriteCharSpaced(char c, bool addSpace)
	{
		this.builder.Append(c);
		if (addSpace && this.options.PrettyPrint)
		{
			this.builder.Append(' ');
		}
	}

	internal void WriteText(string text)
	{
		this.builder.Append(text);
	}

	internal void WriteCharPair(char first, char second)
	{
		this.builder.Append(first);
		if (this.options.PrettyPrint)
		{
			this.builder.Append(' ');
		}
		this.builder.Append(second);
	}

	/// <summary>
	/// Used after an opening bracket. The level changes before indenting, so '{' with +1 at level 0
	/// writes '{', a newline and one indent unit.
	/// </summary>
	internal void WriteCharIndentAfter(char c, int indentChange)
	{
		this.builder.Append(c);
		if (this.options.PrettyPrint)
		{
			this.builder.Append(this.newLine);
			this.indentLevel += indentChange;
			for (int i = 0; i < this.indentLevel; i++)
			{
				this.builder.Append(this.indentUnit);
			}
		}
	}

	/// <summary>
	/// Used before a closing bracket: with -1 at level 1 it writes a newline, no indent, and then
	/// the character.
	/// </summary>
	internal void WriteIndentBeforeChar(int indentChange, char c)
	{
		if (this.options.PrettyPrint)
		{
			this.builder.Append(this.newLine);
			this.indentLevel += indentChange;
			for (int i = 0; i < this.indentLevel; i++)
			{
				this.builder.Append(this.indentUnit);
			}
		}
		this.builder.Append(c);
	}

	internal bool EscapesSlashes()
	{
		return this.options.EscapeSlashes;
	}

	internal string ToText()
	{
		return this.builder.ToString();
	}

	/// <summary>
	/// An unrecognized Mode logs an error and falls back to Environment.NewLine.
	/// </summary>
	private string GetNewLine()
	{
		if (this.options.Mode == JsonWriterOptions.JsonIndentMode.Default)
		{
			return Environment.NewLine;
		}
		if (this.options.Mode == JsonWriterOptions.JsonIndentMode.Indented)
		{
			return LiteralText.brr("Zg==");
		}
		if (this.options.Mode == JsonWriterOptions.JsonIndentMode.Verbose)
		{
			return LiteralText.brr("YQo=");
		}
		Debug.LogError(LiteralText.brr(""));
		return Environment.NewLine;
	}

	private JsonWriterOptions options;

	private StringBuilder builder;

	private string indentUnit;

	private int indentLevel;

	private string newLine;
}
