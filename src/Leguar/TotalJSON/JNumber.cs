/*
 * Stores a JSON number as exact text and converts that text to .NET numeric types on demand. Text
 * arrives by three paths: the public string constructor checks it with ValidateNumber, the numeric
 * constructors format a value through FormatInteger, FormatSingle, FormatDouble or
 * EnsureDecimalPoint, and ReadNumber scans the parser's reader with ScanNumber before the private
 * constructor stores the slice. Equality and hashing compare this text, not the numeric value.
 * Each ToXxx method parses the text with the invariant culture and turns parse failures into
 * OverflowValueException or BadFormatException, and ConvertTo dispatches to them by the requested
 * type.
 */
using System;
using System.Globalization;

namespace Leguar.TotalJSON
{
    public class JNumber : JsonValue
    {
        /// <summary>
        /// Set once by a constructor and not changed afterwards; written output, equality and every
        /// conversion read it.
        /// </summary>
        private string numberText;

        /// <summary>
        /// Rejects text that fails ValidateNumber, with a message built from the input and the
        /// validation reason; a null string throws NullReferenceException inside ValidateNumber.
        /// </summary>
        public JNumber(string value)
        {
            string text = ValidateNumber(value);
            if (text != null)
            {
                throw new ArgumentValueException(LiteralText.buj("") + value + LiteralText.buj("") + text, LiteralText.buj(""));
            }
            numberText = value;
        }

        /// <summary>
        /// Integers are stored in plain invariant form with no decimal-point suffix, for example 42
        /// becomes "42"; the int value widens to long for FormatInteger.
        /// </summary>
        public JNumber(int value)
        {
            numberText = FormatInteger(value);
        }

        public JNumber(long value)
        {
            numberText = FormatInteger(value);
        }

        /// <summary>
        /// NaN and both infinities are rejected because JSON has no form for them; this also lets
        /// FormatSingle parse its own output without meeting those values.
        /// </summary>
        public JNumber(float value)
        {
            if (float.IsNaN(value))
            {
                throw new ArgumentValueException(LiteralText.buk(""), LiteralText.buk(""));
            }
            if (float.IsPositiveInfinity(value))
            {
                throw new ArgumentValueException(LiteralText.buk(""), LiteralText.buk(""));
            }
            if (float.IsNegativeInfinity(value))
            {
                throw new ArgumentValueException(LiteralText.buk(""), LiteralText.buk(""));
            }
            numberText = FormatSingle(value);
        }

        /// <summary>
        /// Same checks as the float constructor, with FormatDouble choosing the stored text.
        /// </summary>
        public JNumber(double value)
        {
            if (double.IsNaN(value))
            {
                throw new ArgumentValueException(LiteralText.bul(""), LiteralText.bul("QXVtYmVyQXNEb3VibGU="));
            }
            if (double.IsPositiveInfinity(value))
            {
                throw new ArgumentValueException(LiteralText.bul(""), LiteralText.bul("QXVtYmVyQXNEb3VibGU="));
            }
            if (double.IsNegativeInfinity(value))
            {
                throw new ArgumentValueException(LiteralText.bul(""), LiteralText.bul("QXVtYmVyQXNEb3VibGU="));
            }
            numberText = FormatDouble(value);
        }

        /// <summary>
        /// Invariant decimal text is exact and keeps the value's scale, so no round-trip check is
        /// needed: 2.50m stays "2.50", while 2m gives "2" and EnsureDecimalPoint appends its
        /// suffix.
        /// </summary>
        public JNumber(decimal value)
        {
            numberText = EnsureDecimalPoint(value.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Used by ReadNumber for text already accepted by ScanNumber; the result of the host's
        /// NormalizeExponent is stored, not the raw slice.
        /// </summary>
        private JNumber(string text, ParserHost host)
        {
            numberText = host.NormalizeExponent(text);
        }

        public override string ToString()
        {
            return LiteralText.bum("") + numberText + LiteralText.bum("9w==");
        }
        
        /// <summary>
        /// Compares stored text exactly, so values built with the string constructor from "100" and
        /// "1e2" are unequal although they denote the same number.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is JNumber))
            {
                return false;
            }
            JNumber jNumber = (JNumber)obj;
            return numberText.Equals(jNumber.GetNumberText());
        }

        /// <summary>
        /// Hashes the same text that Equals compares, so equal numbers always share a hash code.
        /// </summary>
        public override int GetHashCode()
        {
            return numberText.GetHashCode();
        }

        /// <summary>
        /// long.Parse uses the default integer style, which accepts a sign and digits but no
        /// decimal point or exponent, so "1.0" or "1e3" ends in BadFormatException although the
        /// value is whole; "9223372036854775808", one above long.MaxValue, becomes
        /// OverflowValueException carrying the long range.
        /// </summary>
        public long ToInt64()
        {
            try
            {
                return long.Parse(numberText, CultureInfo.InvariantCulture);
            }
            catch (OverflowException)
            {
                throw new OverflowValueException(numberText, LiteralText.bun(""), string.Concat(new string[]
                {
                    string.Empty,
                    long.MinValue.ToString(),
                    ""
                }), string.Concat(new string[]
                {
                    string.Empty,
                    long.MaxValue.ToString(),
                    ""
                }));
            }
            catch (FormatException)
            {
                throw new BadFormatException(numberText, LiteralText.bun(""));
            }
        }

        /// <summary>
        /// ulong.Parse reports negative text such as "-1" as an overflow, so it gets the 0 to
        /// ulong.MaxValue range rather than a format error.
        /// </summary>
        public ulong ToUInt64()
        {
            try
            {
                return ulong.Parse(numberText, System.Globalization.CultureInfo.InvariantCulture);
            }
            catch (OverflowException)
            {
                throw new OverflowValueException(numberText, LiteralText.buo(""), string.Concat(new string[]
                {
                    string.Empty,
                    0.ToString(),
                    ""
                }), string.Concat(new string[]
                {
                    string.Empty,
                    ulong.MaxValue.ToString(),
                    ""
                }));
            }
            catch (FormatException)
            {
                throw new BadFormatException(numberText, LiteralText.buo(""));
            }
        }

        /// <summary>
        /// For example "3000000000" overflows int, and the exception lists int.MinValue and
        /// int.MaxValue; the integer methods below follow the same pattern with their own type's
        /// limits.
        /// </summary>
        public int ToInt32()
        {
            try
            {
                return int.Parse(numberText, System.Globalization.CultureInfo.InvariantCulture);
            }
            catch (OverflowException)
            {
                throw new OverflowValueException(numberText, LiteralText.bup("/G50"), string.Concat(new string[]
                {
                    string.Empty,
                    int.MinValue.ToString(),
                    ""
                }), string.Concat(new string[]
                {
                    string.Empty,
                    int.MaxValue.ToString(),
                    ""
                }));
            }
            catch (FormatException)
            {
                throw new BadFormatException(numberText, LiteralText.bup("/G50"));
            }
        }

        public uint ToUInt32()
        {
            try
            {
                return uint.Parse(numberText, System.Globalization.CultureInfo.InvariantCulture);
            }
            catch (OverflowException)
            {
                throw new OverflowValueException(numberText, LiteralText.buq("oGludA=="), "0", string.Concat(new string[]
                {
                    string.Empty,
                    uint.MaxValue.ToString(),
                    ""
                }));
            }
            catch (FormatException)
            {
                throw new BadFormatException(numberText, LiteralText.buq("oGludA=="));
            }
        }

        public short ToInt16()
        {
            try
            {
                return short.Parse(numberText, System.Globalization.CultureInfo.InvariantCulture);
            }
            catch (OverflowException)
            {
                throw new OverflowValueException(numberText, LiteralText.bur(""), string.Concat(new string[]
                {
                    string.Empty,
                    short.MinValue.ToString(),
                    ""
                }), string.Concat(new string[]
                {
                    string.Empty,
                    short.MaxValue.ToString(),
                    ""
                }));
            }
            catch (FormatException)
            {
                throw new BadFormatException(numberText, LiteralText.bur(""));
            }
        }

        public ushort ToUInt16()
        {
            try
            {
                return ushort.Parse(numberText, System.Globalization.CultureInfo.InvariantCulture);
            }
            catch (OverflowException)
            {
                throw new OverflowValueException(numberText, LiteralText.bus(""), string.Concat(new string[]
                {
                    string.Empty,
                    0.ToString(),
                    ""
                }), string.Concat(new string[]
                {
                    string.Empty,
                    ushort.MaxValue.ToString(),
                    ""
                }));
            }
            catch (FormatException)
            {
                throw new BadFormatException(numberText, LiteralText.bus(""));
            }
        }

        /// <summary>
        /// "256" and "-1" both take the overflow path and report the bounds 0 and 255.
        /// </summary>
        public byte ToByte()
        {
            try
            {
                return byte.Parse(numberText, System.Globalization.CultureInfo.InvariantCulture);
            }
            catch (OverflowException)
            {
                throw new OverflowValueException(numberText, LiteralText.but("qnl0ZQ=="), string.Concat(new string[]
                {
                    string.Empty,
                    0.ToString(),
                    ""
                }), string.Concat(new string[]
                {
                    string.Empty,
                    byte.MaxValue.ToString(),
                    ""
                }));
            }
            catch (FormatException)
            {
                throw new BadFormatException(numberText, LiteralText.but("qnl0ZQ=="));
            }
        }

        public sbyte ToSByte()
        {
            try
            {
                return sbyte.Parse(numberText, System.Globalization.CultureInfo.InvariantCulture);
            }
            catch (OverflowException)
            {
                throw new OverflowValueException(numberText, LiteralText.buu(""), string.Concat(new string[]
                {
                    string.Empty,
                    sbyte.MinValue.ToString(),
                    ""
                }), string.Concat(new string[]
                {
                    string.Empty,
                    sbyte.MaxValue.ToString(),
                    ""
                }));
            }
            catch (FormatException)
            {
                throw new BadFormatException(numberText, LiteralText.buu(""));
            }
        }

        /// <summary>
        /// For text beyond the double range such as "1e400", double.Parse either throws
        /// OverflowException or returns infinity, depending on the runtime; the infinity check
        /// folds the second case into the first, so both end in OverflowValueException.
        /// </summary>
        public double ToDouble()
        {
            try
            {
                double num = double.Parse(numberText, System.Globalization.CultureInfo.InvariantCulture);
                if (double.IsInfinity(num))
                {
                    throw new OverflowException();
                }
                return num;
            }
            catch (OverflowException)
            {
                throw new OverflowValueException(numberText, LiteralText.buv("k291Ymxl"), string.Concat(new string[]
                {
                    string.Empty,
                    double.MinValue.ToString(),
                    ""
                }), string.Concat(new string[]
                {
                    string.Empty,
                    double.MaxValue.ToString(),
                    ""
                }));
            }
        }

        public float ToSingle()
        {
            try
            {
                float num = float.Parse(numberText, System.Globalization.CultureInfo.InvariantCulture);
                if (float.IsInfinity(num))
                {
                    throw new OverflowException();
                }
                return num;
            }
            catch (OverflowException)
            {
                throw new OverflowValueException(numberText, LiteralText.buw("0WxvYXQ="), string.Concat(new string[]
                {
                    string.Empty,
                    float.MinValue.ToString(),
                    ""
                }), string.Concat(new string[]
                {
                    string.Empty,
                    float.MaxValue.ToString(),
                    ""
                }));
            }
        }

        /// <summary>
        /// Unlike the integer methods, NumberStyles.Float lets decimal accept a decimal point and
        /// an exponent, so "1.5e3" yields 1500; magnitudes beyond about 7.9e28 overflow.
        /// </summary>
        public decimal ToDecimal()
        {
            try
            {
                return decimal.Parse(numberText, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture);
            }
            catch (OverflowException)
            {
                throw new OverflowValueException(numberText, LiteralText.bux(""), string.Concat(new string[]
                {
                    string.Empty,
                    decimal.MinValue.ToString(),
                    ""
                }), string.Concat(new string[]
                {
                    string.Empty,
                    decimal.MaxValue.ToString(),
                    ""
                }));
            }
            catch (FormatException)
            {
                throw new BadFormatException(numberText);
            }
        }

        public string GetNumberText()
        {
            return numberText;
        }
        
		internal override void WriteTo(IndentWriter writer)
		{
			writer.WriteText(GetNumberText());
		}

		/// <summary>
		/// The caller has already consumed the first character and passes it in, so the slice
		/// starts one position back. ScanNumber returns true only after reading one character past
		/// the number, the one that ended it, and Rewind is called before slicing so that character
		/// is left out and stays for the parser.
		/// </summary>
		internal static JNumber ReadNumber(ParserHost host, char first)
		{
			CharReader reader = host.GetReader();
			int start = reader.GetPosition() - 1;
			bool valid = ScanNumber(reader, first);
			if (!valid)
			{
				// The message quotes everything read since the number began, including the
				// character that broke the grammar.
				throw JsonParseException.ErrorWithReaderContext(LiteralText.buy("") + reader.SliceFrom(start) + LiteralText.buy("jw=="), host);
			}
			reader.Rewind();
			string text = reader.SliceFrom(start);
			return new JNumber(text, host);
		}

		/// <summary>
		/// State machine over the JSON number grammar: 4 is inside integer digits, 5 is right after
		/// '.', 6 is inside fraction digits, 7 is right after 'e' or 'E', and 9 is inside exponent
		/// digits; a sign after the exponent marker is consumed inline. A leading '0' skips state
		/// 4, so "01" returns after the '0' and leaves the '1' unread after the rewind. Trace for
		/// "-12.5e+3,": '1' gives 4, '2' stays 4, '.' gives 5, '5' gives 6, 'e' gives 7, '+' is
		/// consumed and '3' gives 9, and ',' returns true.
		/// </summary>
		private static bool ScanNumber(CharReader reader, char c)
		{
			if (c == '-')
			{
				c = reader.ReadChar();
			}
			int state;
			if (c == '0')
			{
				c = reader.ReadChar();
				if (c == '.')
				{
					state = 5;
				}
				else
				{
					if (c != 'e' && c != 'E')
					{
						return true;
					}
					state = 7;
				}
			}
			else
			{
				if (c < '1' || c > '9')
				{
					return false;
				}
				state = 4;
			}
			while (true)
			{
				c = reader.ReadChar();
				if (state == 4)
				{
					if (c >= '0' && c <= '9')
					{
						state = 4;
					}
					else if (c == '.')
					{
						state = 5;
					}
					else
					{
						if (c != 'e' && c != 'E')
						{
							return true;
						}
						state = 7;
					}
				}
				else if (state == 5)
				{
					if (c < '0' || c > '9')
					{
						return false;
					}
					state = 6;
				}
				else if (state == 6)
				{
					if (c >= '0' && c <= '9')
					{
						state = 6;
					}
					else
					{
						if (c != 'e' && c != 'E')
						{
							return true;
						}
						state = 7;
					}
				}
				else if (state == 7)
				{
					if (c != '+' && c != '-')
					{
						if (c < '0' || c > '9')
						{
							return false;
						}
						state = 9;
					}
					else
					{
						c = reader.ReadChar();
						if (c < '0' || c > '9')
						{
							return false;
						}
						state = 9;
					}
				}
				else if (state == 9 && (c < '0' || c > '9'))
				{
					// In state 9 a digit matches no branch, so the loop reads on; the first
					// non-digit ends the exponent.
					return true;
				}
			}
		}

		/// <summary>
		/// Checks a whole string against the same grammar as ScanNumber, adding state 1 for the
		/// start, 2 after '-', 3 after a leading '0' and 8 after an exponent sign. It returns null
		/// when the text is valid and an error message otherwise. Valid text must end in state 3,
		/// 4, 6 or 9, so "-", "1." and "1e+" fail after the loop, while "01" fails on the '1'.
		/// </summary>
		private static string ValidateNumber(string value)
		{
			int length = value.Length;
			int state = 1;
			for (int i = 0; i < length; i++)
			{
				char c = value[i];
				if (state == 1)
				{
					if (c == '-')
					{
						state = 2;
						continue;
					}
					if (c == '0')
					{
						state = 3;
						continue;
					}
					if (c >= '1' && c <= '9')
					{
						state = 4;
						continue;
					}
					return "Invalid character '" + c + "' in array at index ";
				}
				else if (state == 2)
				{
					if (c == '0')
					{
						state = 3;
						continue;
					}
					if (c >= '1' && c <= '9')
					{
						state = 4;
						continue;
					}
					return "Invalid character '" + c + "' in array at index ";
				}
				else if (state == 3)
				{
					if (c == '.')
					{
						state = 5;
						continue;
					}
					if (c == 'e' || c == 'E')
					{
						state = 7;
						continue;
					}
					return "Invalid character '" + c + "' in array at index ";
				}
				else if (state == 4)
				{
					if (c == '.')
					{
						state = 5;
						continue;
					}
					if (c == 'e' || c == 'E')
					{
						state = 7;
						continue;
					}
					if (c < '0' || c > '9')
					{
						return "Invalid character '" + c + "' in array at index ";
					}
					continue;
				}
				else if (state == 5)
				{
					if (c < '0' || c > '9')
					{
						return "Invalid character '" + c + "' in array at index ";
					}
					state = 6;
				}
				else if (state == 6)
				{
					if (c == 'e' || c == 'E')
					{
						state = 7;
						continue;
					}
					if (c < '0' || c > '9')
					{
						return "Invalid character '" + c + "' in array at index ";
					}
					continue;
				}
				else if (state == 7)
				{
					if (c == '+' || c == '-')
					{
						state = 8;
						continue;
					}
					if (c >= '0' && c <= '9')
					{
						state = 9;
						continue;
					}
					return "Invalid character '" + c + "' in array at index ";
				}
				else if (state == 8)
				{
					if (c >= '0' && c <= '9')
					{
						state = 9;
						continue;
					}
					return "Invalid character '" + c + "' in array at index ";
				}
				else
				{
					if (state != 9)
					{
						continue;
					}
					if (c < '0' || c > '9')
					{
						return "Invalid character '" + c + "' in array at index ";
					}
				}
			}
			// Reached only when no character was rejected; these checks catch text that stops
			// partway, and input with no characters stays in state 1.
			if (state == 1)
			{
				return "No digits in numeric array";
			}
			if (state == 2)
			{
				return "Insufficient digits after sign in numeric array";
			}
			if (state == 5)
			{
				return "Insufficient digits after decimal point in numeric array";
			}
			if (state == 7)
			{
				return "Insufficient digits in exponent of numeric array";
			}
			if (state == 8)
			{
				return "Insufficient digits in exponent of numeric array";
			}
			return null;
		}

		/// <summary>
		/// Keeps the default invariant text if parsing it back gives the same float. Otherwise it
		/// formats again with a format string from LiteralText and keeps that text if it
		/// round-trips, and falls back to the first text if neither does. EnsureDecimalPoint runs
		/// before each parse, so the check covers exactly the text that would be stored.
		/// </summary>
		private string FormatSingle(float value)
		{
			string text = value.ToString(CultureInfo.InvariantCulture);
			text = EnsureDecimalPoint(text);
			string result;
			try
			{
				float num = float.Parse(text, CultureInfo.InvariantCulture);
				if (num.Equals(value))
				{
					result = text;
					return result;
				}
			}
			catch (OverflowException)
			{
			}
			string text2 = value.ToString(LiteralText.bva("UA=="), CultureInfo.InvariantCulture);
			text2 = EnsureDecimalPoint(text2);
			try
			{
				float num2 = float.Parse(text2, CultureInfo.InvariantCulture);
				if (num2.Equals(value))
				{
					result = text2;
					return result;
				}
			}
			catch (Exception)
			{
			}
			return text;
		}

		/// <summary>
		/// Same round-trip selection as FormatSingle, at double precision.
		/// </summary>
		private string FormatDouble(double value)
		{
			string text = value.ToString(CultureInfo.InvariantCulture);
			text = EnsureDecimalPoint(text);
			string result;
			try
			{
				double num = double.Parse(text, CultureInfo.InvariantCulture);
				if (num.Equals(value))
				{
					result = text;
					return result;
				}
			}
			catch (OverflowException)
			{
			}
			string text2 = value.ToString(LiteralText.bvb("wA=="), CultureInfo.InvariantCulture);
			text2 = EnsureDecimalPoint(text2);
			try
			{
				double num2 = double.Parse(text2, CultureInfo.InvariantCulture);
				if (num2.Equals(value))
				{
					result = text2;
					return result;
				}
			}
			catch (Exception)
			{
			}
			return text;
		}

		/// <summary>
		/// Appends a LiteralText suffix only when the text has no '.', 'e' or 'E', so "1.5" and
		/// "1E+20" pass unchanged while "3" gets the suffix.
		/// </summary>
		private static string EnsureDecimalPoint(string text)
		{
			if (text.IndexOf('E') == -1 && text.IndexOf('e') == -1 && text.IndexOf('.') == -1)
			{
				text += LiteralText.bvc("ozA=");
			}
			return text;
		}

		private static string FormatInteger(long value)
		{
			return value.ToString(CultureInfo.InvariantCulture);
		}

		private static string FormatUnsigned(ulong value)
		{
			return value.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Dispatches on the exact target type to the matching ToXxx method, so conversion errors
		/// come out as that method's exceptions; bool and every other unlisted type throw the
		/// wrong-value exception.
		/// </summary>
		internal override object ConvertTo(Type type, string name, JsonReaderOptions options)
		{
			if (type == typeof(float))
			{
				return ToSingle();
			}
			if (type == typeof(double))
			{
				return ToDouble();
			}
			if (type == typeof(decimal))
			{
				return ToDecimal();
			}
			if (type == typeof(int))
			{
				return ToInt32();
			}
			if (type == typeof(long))
			{
				return ToInt64();
			}
			if (type == typeof(short))
			{
				return ToInt16();
			}
			if (type == typeof(byte))
			{
				return ToByte();
			}
			if (type == typeof(uint))
			{
				return ToUInt32();
			}
			if (type == typeof(ulong))
			{
				return ToUInt64();
			}
			if (type == typeof(ushort))
			{
				return ToUInt16();
			}
			if (type == typeof(sbyte))
			{
				return ToSByte();
			}
			throw ReflectionArgumentException.CreateWrongValue(this, type, name);
		}
    }
}
