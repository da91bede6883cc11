/*
 * Reads a JSON source one character at a time from a start index and tracks line and column for
 * error messages. ParserHost owns one reader, and its host goes to JsonParseException when the
 * text runs out. Each ReadChar saves the prior state so that Rewind can undo a read.
 */
using System.Text;

internal class CharReader
{
	internal CharReader(string text, int start, ParserHost host)
	{
		this.text = text;
		this.length = text.Length;
		this.position = start;
		this.host = host;
		this.lastChar = '\0';
		this.line = 1;
		this.column = 0;
	}

	internal bool HasNonWhitespaceLeft()
	{
		for (int i = this.position; i < this.length; i++)
		{
			if (!this.IsWhitespace(this.text[i]))
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// At the end of the text this returns false with '\0' instead of throwing as ReadNonWhitespace
	/// does.
	/// </summary>
	internal bool TryReadNonWhitespace(out char c)
	{
		while (this.position < this.length)
		{
			c = this.ReadChar();
			if (!this.IsWhitespace(c))
			{
				return true;
			}
		}
		c = '\0';
		return false;
	}

	internal char ReadNonWhitespace()
	{
		char c;
		do
		{
			c = this.ReadChar();
		}
		while (this.IsWhitespace(c));
		return c;
	}

	internal char ReadChar()
	{
		if (this.position >= this.length)
		{
			throw JsonParseException.ErrorWithContext(this.host);
		}
		this.previousLastChar = this.lastChar;
		this.previousLine = this.line;
		this.previousColumn = this.column;
		char c = this.text[this.position];
		this.position++;
		// A CR LF or LF CR pair counts as one line break: "a\r\nb" puts a at 1:1, \r moves to 2:0,
		// \n keeps 2:0 and b is 2:1. Line-break characters never advance the column.
		if (c == '\n' || c == '\r')
		{
			if ((c == '\n' && this.lastChar != '\r') || (c == '\r' && this.lastChar != '\n'))
			{
				this.line++;
				this.column = 0;
			}
		}
		else
		{
			this.column++;
		}
		this.lastChar = c;
		return c;
	}

	internal bool MatchesText(string expected)
	{
		for (int i = 0; i < expected.Length; i++)
		{
			if (this.ReadChar() != expected[i])
			{
				return false;
			}
		}
		return true;
	}

	internal int GetPosition()
	{
		return this.position;
	}

	/// <summary>
	/// Only the last read is saved, so a second Rewind in a row moves the position back but
	/// restores the same line, column and last char.
	/// </summary>
	internal void Rewind()
	{
		this.position--;
		this.lastChar = this.previousLastChar;
		this.line = this.previousLine;
		this.column = this.previousColumn;
	}

	internal string SliceFrom(int start)
	{
		return this.text.Substring(start, this.position - start);
	}

	internal string GetLocation()
	{
		return LiteralText.brx("xWluZSA=") + this.line + LiteralText.brx("") + this.column;
	}

	/// <summary>
	/// Returns up to count characters ending at the current position, with LiteralText.bry text
	/// added on each side that was cut. Example: position 3 with count 10 gives a start of -7,
	/// which is clamped to start 0 and count 3, so no leading marker is added.
	/// </summary>
	internal string GetSnippet(int count)
	{
		int num = this.position - count;
		if (num < 0)
		{
			count += num;
			num = 0;
		}
		if (num + count > this.length)
		{
			count = this.length - num;
		}
		if (count == 0)
		{
			return string.Empty;
		}
		StringBuilder stringBuilder = new StringBuilder();
		if (num > 0)
		{
			stringBuilder.Append(LiteralText.bry("FS4u"));
		}
		stringBuilder.Append(this.text.Substring(num, count));
		if (num + count < this.length)
		{
			stringBuilder.Append(LiteralText.bry("FS4u"));
		}
		return stringBuilder.ToString();
	}

	private bool IsWhitespace(char c)
	{
		return c == ' ' || c == '\t' || c == '\n' || c == '\r';
	}

	private string text;

	private int length;

	private int position;

	private ParserHost host;

	private char lastChar;

	private int line;

	private int column;

	private char previousLastChar;

	private int previousLine;

	private int previousColumn;
}
