/*
 * Holds an ordered list of JSON values that can be frozen, and converts it to and from JSON text
 * and CLR objects. Add, ReplaceAt and InsertAt share one order of checks after any range check:
 * the read-only flag, self-insertion, wrapping through CommonHelpers.WrapValue, and a reference
 * search that keeps a container from holding itself. ParseInternal hands a ParserHost to
 * ReadArray, which pulls each element from the host and stores it with Add, so parsed input passes
 * the same checks. WriteTo emits elements recursively through IndentWriter, and ConvertTo builds
 * CLR arrays or IList instances element by element.
 */
namespace Leguar.TotalJSON
{
	public class JArray : JsonValue
	{
		/// <summary>
		/// Elements in order; no entry is null, because every stored value comes from WrapValue and
		/// a null result is rejected before storing.
		/// </summary>
		private System.Collections.Generic.List<JsonValue> items;

		/// <summary>
		/// Set only by MarkReadOnly and never cleared; every mutator checks it before touching
		/// items.
		/// </summary>
		private bool readOnly;

		public JArray()
		{
			items = new System.Collections.Generic.List<JsonValue>();
			readOnly = false;
		}

		/// <summary>
		/// Each element is wrapped and then stored through Add, so the cycle and read-only rules
		/// apply here as well. The first element that cannot be wrapped throws, with a parameter
		/// name that includes its index.
		/// </summary>
		public JArray(System.Collections.IList list) : this()
		{
			if (list == null)
			{
				throw new global::NullArgumentException(LiteralText.bsv(""), LiteralText.bsv(""));
			}
			for (int i = 0; i < list.Count; i++)
			{
				JsonValue value = CommonHelpers.WrapValue(list[i]);
				if (value == null)
				{
					throw new global::JsonUnexpectedValueException(list[i], LiteralText.bsv("") + i + LiteralText.bsv("MA=="));
				}
				Add(value);
			}
		}

		/// <summary>
		/// Summarizes the contents rather than serializing them. An empty array gives fixed text,
		/// one item gives its runtime type, and items that all share one runtime type give the
		/// count and that type. For example, three JString items give 3 and JString, while a
		/// JString followed by a JBoolean gives only the count 2.
		/// </summary>
		public override string ToString()
		{
			if (items.Count == 0)
			{
				return LiteralText.bsw("");
			}
			System.Type type = items[0].GetType();
			if (items.Count == 1)
			{
				return LiteralText.bsw("") + type + LiteralText.bsw("cQ==");
			}
			for (int i = 1; i < items.Count; i++)
			{
				if (items[i].GetType() != type)
				{
					return LiteralText.bsw("") + items.Count + LiteralText.bsw("");
				}
			}
			return LiteralText.bsw("") + items.Count + LiteralText.bsw("") + type + LiteralText.bsw("cQ==");
		}

		/// <summary>
		/// Value equality that depends on order: both arrays must have the same length, and each
		/// pair at the same index must be equal by the element's Equals, so swapping two unequal
		/// items makes the arrays unequal.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (!(obj is JArray))
			{
				return false;
			}
			JArray other = (JArray)obj;
			if (other.Count() != Count())
			{
				return false;
			}
			for (int i = 0; i < Count(); i++)
			{
				if (!items[i].Equals(other[i]))
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// XOR of the element hashes, seeded with 103. Order does not change the result, which
		/// still agrees with the order-sensitive Equals, because equal arrays hold equal items.
		/// </summary>
		public override int GetHashCode()
		{
			int num = 103;
			foreach (JsonValue item in items)
			{
				num ^= item.GetHashCode();
			}
			return num;
		}

		public int Count()
		{
			return items.Count;
		}

		/// <summary>
		/// Delegates to GetToken and ReplaceAt, so a bad index throws, and assigning on a frozen
		/// array throws JsonReadOnlyException.
		/// </summary>
		public JsonValue this[int index]
		{
			get
			{
				return GetToken(index);
			}
			set
			{
				ReplaceAt(index, value);
			}
		}

		/// <summary>
		/// Valid indexes run from 0 to Count-1. Negative and too-large indexes throw
		/// RangeArgumentException with separate messages, and the upper one includes Count.
		/// </summary>
		public JsonValue GetToken(int index)
		{
			if (index < 0)
			{
				throw new global::RangeArgumentException(LiteralText.bsx(""), index, LiteralText.bsx("") + index + LiteralText.bsx("1Q=="));
			}
			if (index >= items.Count)
			{
				throw new global::RangeArgumentException(LiteralText.bsx(""), index, LiteralText.bsx("") + index + LiteralText.bsx("") + items.Count + LiteralText.bsx("1Q=="));
			}
			return items[index];
		}

		/// <summary>
		/// A JSON null element gives null, and any other non-object element throws
		/// CastFailureException; GetNumber, GetString and GetArray follow the same pattern.
		/// </summary>
		public JSON GetObject(int index)
		{
			JsonValue value = GetToken(index);
			if (value is JSON)
			{
				return (JSON)value;
			}
			if (value is global::JsonNull)
			{
				return null;
			}
			throw new global::CastFailureException(index, value, LiteralText.bsy("GFNPTg=="));
		}

		public JNumber GetNumber(int index)
		{
			JsonValue value = GetToken(index);
			if (value is JNumber)
			{
				return (JNumber)value;
			}
			if (value is global::JsonNull)
			{
				return null;
			}
			throw new global::CastFailureException(index, value, LiteralText.bsz(""));
		}

		/// <summary>
		/// A JSON null element throws ValueCastException here, since int has no null value; the
		/// numeric conversion itself is left to JNumber.ToInt32.
		/// </summary>
		public int GetInt(int index)
		{
			JNumber jNumber = GetNumber(index);
			if (jNumber == null)
			{
				throw new global::ValueCastException(index, LiteralText.bta("im50"));
			}
			return jNumber.ToInt32();
		}

		/// <summary>
		/// Same null rule as GetInt, with the conversion done by JNumber.ToSingle.
		/// </summary>
		public float GetFloat(int index)
		{
			JNumber jNumber = GetNumber(index);
			if (jNumber == null)
			{
				throw new global::ValueCastException(index, LiteralText.btb(""));
			}
			return jNumber.ToSingle();
		}

		public string GetString(int index)
		{
			JsonValue value = GetToken(index);
			if (value is JString)
			{
				return ((JString)value).RawValue();
			}
			if (value is global::JsonNull)
			{
				return null;
			}
			throw new global::CastFailureException(index, value, LiteralText.btc("NHRyaW5n"));
		}

		/// <summary>
		/// Unlike the other getters there is no null case, so a JSON null element throws
		/// CastFailureException like any other non-boolean.
		/// </summary>
		public bool GetBoolean(int index)
		{
			JsonValue value = GetToken(index);
			if (value is JBoolean)
			{
				return ((JBoolean)value).GetBool();
			}
			throw new global::CastFailureException(index, value, LiteralText.btd(""));
		}

		public JArray GetArray(int index)
		{
			JsonValue value = GetToken(index);
			if (value is JArray)
			{
				return (JArray)value;
			}
			if (value is global::JsonNull)
			{
				return null;
			}
			throw new global::CastFailureException(index, value, LiteralText.bte("r0FycmF5"));
		}

		/// <summary>
		/// Range-checked like GetToken; returns true only when the stored element is a JsonNull.
		/// </summary>
		public bool IsNull(int index)
		{
			if (index < 0)
			{
				throw new global::RangeArgumentException(LiteralText.btf(""), index, LiteralText.btf(""));
			}
			if (index >= items.Count)
			{
				throw new global::RangeArgumentException(LiteralText.btf(""), index, LiteralText.btf(""));
			}
			return items[index] is global::JsonNull;
		}

		/// <summary>
		/// The order matters: the frozen check comes first, then the array itself is refused, then
		/// the item is wrapped, then any container that already holds this array is refused. The
		/// last two checks keep the tree free of cycles, and the recursion in ContainsReference,
		/// MarkReadOnly and WriteTo depends on that to finish.
		/// </summary>
		public void Add(object item)
		{
			if (IsReadOnly())
			{
				throw new JsonReadOnlyException(LiteralText.btg(""));
			}
			// Compared by reference on the raw item, before any wrapping.
			if (item == this)
			{
				throw new global::ArgumentValueException(LiteralText.btg(""), LiteralText.btg("42FsdWU="));
			}
			JsonValue value = CommonHelpers.WrapValue(item);
			if (value == null)
			{
				throw new global::JsonUnexpectedValueException(item, LiteralText.btg("42FsdWU="));
			}
			// Example: if a holds b, then b.Add(a) fails here, because a.ContainsReference(b)
			// finds b.
			if (value is JSON && ((JSON)value).ContainsReference(this))
			{
				throw new global::ArgumentValueException(LiteralText.btg(""), LiteralText.btg("42FsdWU="));
			}
			if (value is JArray && ((JArray)value).ContainsReference(this))
			{
				throw new global::ArgumentValueException(LiteralText.btg(""), LiteralText.btg("42FsdWU="));
			}
			items.Add(value);
		}

		/// <summary>
		/// The range is checked before the read-only flag, so a bad index on a frozen array reports
		/// the range error; the remaining checks match Add.
		/// </summary>
		public void ReplaceAt(int index, object item)
		{
			if (index < 0)
			{
				throw new global::RangeArgumentException(LiteralText.bth(""), index, LiteralText.bth(""));
			}
			if (index >= items.Count)
			{
				throw new global::RangeArgumentException(LiteralText.bth(""), index, LiteralText.bth(""));
			}
			if (IsReadOnly())
			{
				throw new JsonReadOnlyException(LiteralText.bth(""));
			}
			if (item == this)
			{
				throw new global::ArgumentValueException(LiteralText.bth(""), LiteralText.bth("ImFsdWU="));
			}
			JsonValue value = CommonHelpers.WrapValue(item);
			if (value == null)
			{
				throw new global::JsonUnexpectedValueException(item, LiteralText.bth("ImFsdWU="));
			}
			if (value is JSON && ((JSON)value).ContainsReference(this))
			{
				throw new global::ArgumentValueException(LiteralText.bth(""), LiteralText.bth("ImFsdWU="));
			}
			if (value is JArray && ((JArray)value).ContainsReference(this))
			{
				throw new global::ArgumentValueException(LiteralText.bth(""), LiteralText.bth("ImFsdWU="));
			}
			items[index] = value;
		}

		/// <summary>
		/// The index may equal Count, which appends at the end; only indexes above Count throw.
		/// </summary>
		public void InsertAt(int index, object item)
		{
			if (index < 0)
			{
				throw new global::RangeArgumentException(LiteralText.bti(""), index, LiteralText.bti(""));
			}
			if (index > items.Count)
			{
				throw new global::RangeArgumentException(LiteralText.bti(""), index, LiteralText.bti(""));
			}
			if (IsReadOnly())
			{
				throw new JsonReadOnlyException(LiteralText.bti(""));
			}
			if (item == this)
			{
				throw new global::ArgumentValueException(LiteralText.bti(""), LiteralText.bti(""));
			}
			JsonValue value = CommonHelpers.WrapValue(item);
			if (value == null)
			{
				throw new global::JsonUnexpectedValueException(item, LiteralText.bti(""));
			}
			if (value is JSON && ((JSON)value).ContainsReference(this))
			{
				throw new global::ArgumentValueException(LiteralText.bti(""), LiteralText.bti(""));
			}
			if (value is JArray && ((JArray)value).ContainsReference(this))
			{
				throw new global::ArgumentValueException(LiteralText.bti(""), LiteralText.bti(""));
			}
			items.Insert(index, value);
		}

		/// <summary>
		/// As in ReplaceAt, the range check comes before the read-only check.
		/// </summary>
		public void RemoveAt(int index)
		{
			if (index < 0)
			{
				throw new global::RangeArgumentException(LiteralText.btj(""), index, LiteralText.btj(""));
			}
			if (index >= items.Count)
			{
				throw new global::RangeArgumentException(LiteralText.btj(""), index, LiteralText.btj(""));
			}
			if (IsReadOnly())
			{
				throw new JsonReadOnlyException(LiteralText.btj(""));
			}
			items.RemoveAt(index);
		}

		/// <summary>
		/// Removes only the first element that equals the wrapped item by value, not by reference,
		/// and throws ArgumentValueException when nothing matches.
		/// </summary>
		public void Remove(object item)
		{
			if (IsReadOnly())
			{
				throw new JsonReadOnlyException(LiteralText.btk(""));
			}
			JsonValue value = CommonHelpers.WrapValue(item);
			if (value == null)
			{
				throw new global::JsonUnexpectedValueException(item, LiteralText.btk(""));
			}
			for (int i = 0; i < items.Count; i++)
			{
				if (items[i].Equals(value))
				{
					items.RemoveAt(i);
					return;
				}
			}
			throw new global::ArgumentValueException(LiteralText.btk(""), LiteralText.btk(""));
		}

		public void Clear()
		{
			if (IsReadOnly())
			{
				throw new JsonReadOnlyException(LiteralText.btl(""));
			}
			items.Clear();
		}

		/// <summary>
		/// Compares by value after wrapping; an item that cannot be wrapped throws instead of
		/// returning false.
		/// </summary>
		public bool Contains(object item)
		{
			JsonValue value = CommonHelpers.WrapValue(item);
			if (value == null)
			{
				throw new global::JsonUnexpectedValueException(item, LiteralText.btm(""));
			}
			foreach (JsonValue entry in items)
			{
				if (entry.Equals(value))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Depth-first search by reference identity through nested JSON and JArray values; an equal
		/// but distinct value does not count as a match.
		/// </summary>
		internal bool ContainsReference(JsonValue target)
		{
			foreach (JsonValue item in items)
			{
				if ((object)item == target)
				{
					return true;
				}
				if (item is JSON)
				{
					if (((JSON)item).ContainsReference(target))
					{
						return true;
					}
				}
				else if (item is JArray && ((JArray)item).ContainsReference(target))
				{
					return true;
				}
			}
			return false;
		}

		public bool IsEmpty()
		{
			return items.Count == 0;
		}

		/// <summary>
		/// A new array filled with the same element references, so later Add or Remove calls on
		/// this list do not change it.
		/// </summary>
		public JsonValue[] ToTokenArray()
		{
			int count = items.Count;
			JsonValue[] array = new JsonValue[count];
			for (int i = 0; i < count; i++)
			{
				array[i] = items[i];
			}
			return array;
		}

		/// <summary>
		/// JsonNull elements become null. The first element that is neither an object nor null
		/// throws, so no partial array is returned.
		/// </summary>
		public JSON[] ToJsonArray()
		{
			int count = items.Count;
			JSON[] array = new JSON[count];
			for (int i = 0; i < count; i++)
			{
				if (items[i] is JSON)
				{
					array[i] = (JSON)items[i];
				}
				else if (items[i] is global::JsonNull)
				{
					array[i] = null;
				}
				else
				{
					throw new global::CastFailureException(i, items[i], LiteralText.btn("gVNPTg=="));
				}
			}
			return array;
		}

		public int[] ToIntArray()
		{
			int count = items.Count;
			int[] array = new int[count];
			for (int i = 0; i < count; i++)
			{
				if (items[i] is JNumber)
				{
					array[i] = ((JNumber)items[i]).ToInt32();
					continue;
				}
				throw new global::CastFailureException(i, items[i], LiteralText.bto(""));
			}
			return array;
		}

		public long[] ToLongArray()
		{
			int count = items.Count;
			long[] array = new long[count];
			for (int i = 0; i < count; i++)
			{
				if (items[i] is JNumber)
				{
					array[i] = ((JNumber)items[i]).ToInt64();
					continue;
				}
				throw new global::CastFailureException(i, items[i], LiteralText.btp(""));
			}
			return array;
		}

		public float[] ToFloatArray()
		{
			int count = items.Count;
			float[] array = new float[count];
			for (int i = 0; i < count; i++)
			{
				if (items[i] is JNumber)
				{
					array[i] = ((JNumber)items[i]).ToSingle();
					continue;
				}
				throw new global::CastFailureException(i, items[i], LiteralText.btq(""));
			}
			return array;
		}

		public double[] ToDoubleArray()
		{
			int count = items.Count;
			double[] array = new double[count];
			for (int i = 0; i < count; i++)
			{
				if (items[i] is JNumber)
				{
					array[i] = ((JNumber)items[i]).ToDouble();
					continue;
				}
				throw new global::CastFailureException(i, items[i], LiteralText.btr(""));
			}
			return array;
		}

		public decimal[] ToDecimalArray()
		{
			int count = items.Count;
			decimal[] array = new decimal[count];
			for (int i = 0; i < count; i++)
			{
				if (items[i] is JNumber)
				{
					array[i] = ((JNumber)items[i]).ToDecimal();
					continue;
				}
				throw new global::CastFailureException(i, items[i], LiteralText.bts(""));
			}
			return array;
		}

		/// <summary>
		/// Same null handling as ToJsonArray, and each string comes from JString.RawValue.
		/// </summary>
		public string[] ToStringArray()
		{
			int count = items.Count;
			string[] array = new string[count];
			for (int i = 0; i < count; i++)
			{
				if (items[i] is JString)
				{
					array[i] = ((JString)items[i]).RawValue();
				}
				else if (items[i] is global::JsonNull)
				{
					array[i] = null;
				}
				else
				{
					throw new global::CastFailureException(i, items[i], LiteralText.btt("2FN0cmluZw=="));
				}
			}
			return array;
		}

		/// <summary>
		/// As with the numeric arrays, a JsonNull element throws.
		/// </summary>
		public bool[] ToBoolArray()
		{
			int count = items.Count;
			bool[] array = new bool[count];
			for (int i = 0; i < count; i++)
			{
				if (items[i] is JBoolean)
				{
					array[i] = ((JBoolean)items[i]).GetBool();
					continue;
				}
				throw new global::CastFailureException(i, items[i], LiteralText.btu("QUJvb2xlYW4="));
			}
			return array;
		}

		/// <summary>
		/// Same null handling as ToJsonArray, for nested arrays.
		/// </summary>
		public JArray[] ToNestedArrays()
		{
			int count = items.Count;
			JArray[] array = new JArray[count];
			for (int i = 0; i < count; i++)
			{
				if (items[i] is JArray)
				{
					array[i] = (JArray)items[i];
				}
				else if (items[i] is global::JsonNull)
				{
					array[i] = null;
				}
				else
				{
					throw new global::CastFailureException(i, items[i], LiteralText.btv("sUFycmF5"));
				}
			}
			return array;
		}

		/// <summary>
		/// Serializes with a default JsonWriterOptions.
		/// </summary>
		public override string ToJsonString()
		{
			return ToJsonString(new JsonWriterOptions());
		}

		public override string ToJsonString(JsonWriterOptions options)
		{
			global::IndentWriter writer = new global::IndentWriter(options);
			WriteTo(writer);
			return writer.ToText();
		}

		/// <summary>
		/// Only PrettyPrint is set; every other writer option keeps its default.
		/// </summary>
		public string ToIndentedString()
		{
			return ToJsonString(new JsonWriterOptions
			{
				PrettyPrint = true
			});
		}

		/// <summary>
		/// For a non-empty array, '[' is written with 1, each separator after the first item with
		/// 0, and ']' after -1. The 1 and -1 form a pair around the elements, so changing one
		/// without the other shifts all output that follows. An empty array writes both brackets in
		/// one call and skips those steps.
		/// </summary>
		internal override void WriteTo(global::IndentWriter writer)
		{
			if (items.Count > 0)
			{
				writer.WriteCharIndentAfter('[', 1);
				bool first = true;
				foreach (JsonValue item in items)
				{
					if (!first)
					{
						writer.WriteCharIndentAfter(',', 0);
					}
					else
					{
						first = false;
					}
					item.WriteTo(writer);
				}
				writer.WriteIndentBeforeChar(-1, ']');
			}
			else
			{
				writer.WriteCharPair('[', ']');
			}
		}

		/// <summary>
		/// Passes null options, so any parse error ends with the suffix built from a null label.
		/// </summary>
		public static JArray Parse(string json)
		{
			if (json == null)
			{
				throw new global::NullArgumentException(LiteralText.btw(""), LiteralText.btw(""));
			}
			return ParseInternal(json, null);
		}

		/// <summary>
		/// The label travels in a fresh JsonFormatOptions, and it is also added to the
		/// null-argument message.
		/// </summary>
		public static JArray ParseWithPath(string json, string label)
		{
			if (json == null)
			{
				throw new global::NullArgumentException(LiteralText.btx(""), LiteralText.btx("") + global::JsonParseException.FormatMessage(label));
			}
			global::JsonFormatOptions options = new global::JsonFormatOptions();
			options.Label = label;
			return ParseInternal(json, options);
		}

		/// <summary>
		/// Unlike Parse, this entry point rejects null options.
		/// </summary>
		public static JArray ParseWithSettings(string json, global::JsonFormatOptions options)
		{
			if (json == null)
			{
				throw new global::NullArgumentException(LiteralText.bty(""), LiteralText.bty("") + global::JsonParseException.SettingsInfo(options));
			}
			if (options == null)
			{
				throw new global::NullArgumentException(LiteralText.bty(""), LiteralText.bty("") + global::JsonParseException.SettingsInfo(options));
			}
			return ParseInternal(json, options);
		}

		/// <summary>
		/// The text must be non-empty and must not be only whitespace, and the whitespace-only
		/// error includes the length. After the array is read, any further non-whitespace throws
		/// unless the host allows trailing text. For example, "[1] x" fails at that last step,
		/// while "[1]   " passes.
		/// </summary>
		private static JArray ParseInternal(string json, global::JsonFormatOptions options)
		{
			int length = json.Length;
			if (length == 0)
			{
				throw global::JsonParseException.ErrorWithSettings(LiteralText.btz(""), options);
			}
			ParserHost host = new ParserHost(json, options);
			if (!host.HasNonWhitespace())
			{
				throw global::JsonParseException.ErrorWithSettings(LiteralText.btz("") + length + LiteralText.btz(""), options);
			}
			JArray result = ReadArray(host, true);
			if (!host.AllowsTrailingText())
			{
				char next;
				global::CharReader reader = host.GetReader();
				if (reader.TryReadNonWhitespace(out next))
				{
					throw global::JsonParseException.ErrorWithLongContext(host);
				}
			}
			return result;
		}

		/// <summary>
		/// When expectOpening is false, the caller has already consumed the '['. After the bracket,
		/// an immediate ']' returns an empty array. Otherwise each value must be followed by ',' or
		/// ']', and any other character throws with a 32-character snippet. For example, "[1,2]"
		/// reads 1, then ',', then 2, then ']'.
		/// </summary>
		internal static JArray ReadArray(ParserHost host, bool expectOpening)
		{
			global::CharReader reader = host.GetReader();
			char c;
			if (expectOpening)
			{
				if (!reader.TryReadNonWhitespace(out c))
				{
					throw global::JsonParseException.ErrorWithReader(LiteralText.bua(""), host);
				}
				if (c != '[')
				{
					throw global::JsonParseException.ErrorWithReader(LiteralText.bua("") + c + LiteralText.bua(""), host);
				}
			}
			JArray jArray = new JArray();
			c = reader.ReadNonWhitespace();
			if (c == ']')
			{
				return jArray;
			}
			// Steps back over the character just read, so that ReadValue starts at the first
			// character of the value.
			reader.Rewind();
			while (true)
			{
				jArray.Add(host.ReadValue());
				c = reader.ReadNonWhitespace();
				if (c == ']')
				{
					break;
				}
				if (c != ',')
				{
					throw global::JsonParseException.ErrorWithReaderContext(LiteralText.bua("") + c + LiteralText.bua(""), host);
				}
			}
			return jArray;
		}

		/// <summary>
		/// Uses a default JsonFlagHolder.
		/// </summary>
		public static JArray FromObject(object source)
		{
			return FromObjectWithSettings(source, new global::JsonFlagHolder());
		}

		/// <summary>
		/// The wrapped result must be a JArray; a null result or any other JSON type throws
		/// JsonTypeException naming the source's type.
		/// </summary>
		public static JArray FromObjectWithSettings(object source, global::JsonFlagHolder settings)
		{
			JsonValue value = CommonHelpers.WrapObject(source, settings);
			if (value == null)
			{
				throw new global::JsonTypeException(LiteralText.bub(""), source, LiteralText.bub(""));
			}
			if (!(value is JArray))
			{
				throw new global::JsonTypeException(LiteralText.bub(""), source, LiteralText.bub(""));
			}
			return (JArray)value;
		}

		public T ToObject<T>()
		{
			return this.ToObjectWithOptions<T>(new global::JsonReaderOptions());
		}

		/// <summary>
		/// The path starts as null, and the converted object is cast to T.
		/// </summary>
		public T ToObjectWithOptions<T>(global::JsonReaderOptions options)
		{
			object result = ConvertTo(typeof(T), null, options);
			return (T)result;
		}

		/// <summary>
		/// For an array type, allocates Count slots and converts each element, with the path
		/// extended by the element's index. Any other type needs a parameterless constructor for
		/// Activator.CreateInstance, and the instance must implement IList, or CreateWrongValue is
		/// thrown. In that case the items are appended in order.
		/// </summary>
		internal override object ConvertTo(System.Type type, string path, global::JsonReaderOptions options)
		{
			System.Type elementType = ResolveElementType(type);
			if (type.IsArray)
			{
				System.Array array = System.Array.CreateInstance(elementType, Count());
				for (int i = 0; i < Count(); i++)
				{
					array.SetValue(this[i].ConvertTo(elementType, path + LiteralText.buc("Cw==") + i + LiteralText.buc("DQ=="), options), i);
				}
				return array;
			}
			object obj = System.Activator.CreateInstance(type);
			if (!(obj is System.Collections.IList))
			{
				throw global::ReflectionArgumentException.CreateWrongValue(this, type, path);
			}
			System.Collections.IList list = (System.Collections.IList)obj;
			foreach (JsonValue item in items)
			{
				list.Add(item.ConvertTo(elementType, path, options));
			}
			return obj;
		}

		/// <summary>
		/// Looks for an IList&lt;&gt; interface and then reads the element type from the type
		/// itself. For example, List&lt;int&gt; gives int from its generic arguments, and int[] has
		/// none but gives int from GetElementType. A type with no IList&lt;&gt; interface, such as
		/// ArrayList, gives object.
		/// </summary>
		private System.Type ResolveElementType(System.Type type)
		{
			System.Type listDefinition = typeof(System.Collections.Generic.IList<>);
			System.Type[] interfaces = type.GetInterfaces();
			foreach (System.Type candidate in interfaces)
			{
				if (!candidate.IsGenericType || candidate.GetGenericTypeDefinition() != listDefinition)
				{
					continue;
				}
				System.Type[] genericArguments = type.GetGenericArguments();
				if (genericArguments.Length > 0)
				{
					return genericArguments[0];
				}
				System.Type elementType = type.GetElementType();
				if (elementType != null)
				{
					return elementType;
				}
			}
			return typeof(object);
		}

		/// <summary>
		/// Sets this array's flag first and then freezes every nested JSON and JArray, so the whole
		/// tree becomes immutable, and nothing here undoes it.
		/// </summary>
		public void MarkReadOnly()
		{
			readOnly = true;
			foreach (JsonValue item in items)
			{
				if (item is JSON)
				{
					((JSON)item).Freeze();
				}
				else if (item is JArray)
				{
					((JArray)item).MarkReadOnly();
				}
			}
		}

		public bool IsReadOnly()
		{
			return readOnly;
		}

		public void EmptyHook(string value)
		{
		}
	}
}
