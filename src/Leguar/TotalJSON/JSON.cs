/*
 * Holds a JSON object as a string-keyed dictionary of JsonValue nodes, plus a separate list that
 * records the order in which keys were added, so output follows insertion order. Every mutator
 * (Add, Set, Replace, Remove, Clear) keeps the dictionary and the order list in step, refuses to
 * change a frozen object, and rejects values that would make the tree contain itself. Parsing
 * reads characters through a ParserHost and builds objects with Add, so duplicate keys in the text
 * fail the same way as duplicate Add calls. WriteTo serializes in key order, and ConvertTo uses
 * reflection to map the keys onto a dictionary or onto an object's fields. DebugInfo adds the path
 * set by SetPath to error messages.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Leguar.TotalJSON;
namespace Leguar.TotalJSON
{
	/// <summary>
	/// The DefaultMember "Item" attribute, together with GetItem and SetItem, gives the class its
	/// string indexer, so obj["k"] reads through GetNode and writes through Set.
	/// </summary>
	[System.Reflection.DefaultMemberAttribute("Item")]
	public class JSON : JsonValue
	{
		/// <summary>
		/// Key to node map used for every lookup; it must hold exactly the same key set as
		/// keyOrder.
		/// </summary>
		private Dictionary <string, JsonValue> values;
		/// <summary>
		/// Keys in insertion order; WriteTo walks this list instead of the dictionary, so output
		/// order is the order keys were first added.
		/// </summary>
		private List <string> keyOrder;
		/// <summary>
		/// Once set by Freeze it is never cleared, and every mutator checks it first or after its
		/// key checks.
		/// </summary>
		private bool frozen;
		/// <summary>
		/// Label shown in error messages through DebugInfo; it stays null unless a parse or the
		/// caller sets it.
		/// </summary>
		private string debugPath;
		public JSON()
		{
			values = new Dictionary <string, JsonValue>();
			keyOrder = new List <string>();
			frozen = false;
		}

		/// <summary>
		/// Copies a non-generic dictionary, wrapping each value; a null or non-string key, or a
		/// value WrapValue cannot convert, throws part way through and the partly built object is
		/// discarded.
		/// </summary>
		public JSON(IDictionary source):this()
		{
			if (source == null)
			{
				throw new NullArgumentException(LiteralText.bvd(""),LiteralText.bvd(""));
			}
			else
			{
				foreach (object keyObject in source.Keys)
				{
					if (keyObject == null)
					{
						throw new NullArgumentException(LiteralText.bvd(""),LiteralText.bvd(""));
					}
					else
					{
						if (!(keyObject is string))
						{
							throw new ArgumentValueException(LiteralText.bvd(""),LiteralText.bvd(""));
						}
						else
						{
							string key = (string)keyObject;
							object rawValue = source[keyObject];
							JsonValue value = CommonHelpers.WrapValue(rawValue);
							if (value == null)
							{
								throw new JsonUnexpectedValueException(rawValue, LiteralText.bvd("") + key + LiteralText.bvd(""));
							}
							else
							{
								// Going through Add applies the same cycle and duplicate rules as
								// any other insertion.
								Add(key, value);
							}
						}
					}
				}
			}
		}

		public override System.String ToString()
		{
			if (values.Count == 0)
			{
				return LiteralText.bve("");
			}
			else
			{
				// A non-empty object reports its key count, e.g. three keys give text containing
				// "3".
				return LiteralText.bve("") + values.Count + LiteralText.bve("uA==");
			}
		}

		/// <summary>
		/// Equality is by content: same key count, same keys and equal values under each key, with
		/// key order ignored, so {"a":1,"b":2} equals {"b":2,"a":1}.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			else
			{
				if (!(obj is JSON))
				{
					return false;
				}
				else
				{
					JSON other = (JSON)obj;
					int count = values.Count;
					// Matching counts plus every key of this object being present in the other
					// means the two key sets are identical, so one direction of checking is
					// enough.
					if (count != other.Count())
					{
						return false;
					}
					else
					{
						foreach (string key in values.Keys)
						{
							if (!other.HasKey(key))
							{
								return false;
							}
							else
							{
								if (!values[key].Equals(other.GetItem(key)))
								{
									return false;
								}
							}
						}
						return true;
					}
				}
			}
		}

		/// <summary>
		/// XOR is order-independent, so objects that Equals treats as equal despite a different key
		/// order get the same hash, as the Equals and GetHashCode contract requires.
		/// </summary>
		public override int GetHashCode()
		{
			int hash = 107;
			foreach (string key in values.Keys)
			{
				hash ^= key.GetHashCode();
				hash ^= values[key].GetHashCode();
			}
			return hash;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public int Count()
		{
			return values.Count;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public string[] Keys()
		{
			// Returns a new array, so callers can change it freely; the order comes from the
			// dictionary, not keyOrder, and need not match insertion or output order.
			Dictionary <string, JsonValue>.KeyCollection keyCollection = values.Keys;
			int count = keyCollection.Count;
			string[] result = new string[count];
			keyCollection.CopyTo(result, 0);
			return result;
		}

		public bool HasKey(string key)
		{
			if (key == null)
			{
				throw new NullArgumentException(LiteralText.bvf("DGV5VG9TZWFyY2g="),LiteralText.bvf("") + DebugInfo());
			}
			return values.ContainsKey(key);
		}

		/// <summary>
		/// Depth-first search by reference identity, not by Equals, through nested objects and
		/// arrays; Add, Set and Replace use it to refuse a value that already holds this object
		/// somewhere inside it.
		/// </summary>
		internal bool ContainsReference(JsonValue target)
		{
			foreach (JsonValue value in values.Values)
			{
				if (value == target)
				{
					return true;
				}
				else
				{
					if (value is JSON)
					{
						if (((JSON)value).ContainsReference(target))
						{
							return true;
						}
					}
					else
					{
						if (value is JArray)
						{
							if (((JArray)value).ContainsReference(target))
							{
								return true;
							}
						}
					}
				}
			}
			return false;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public JsonValue GetItem(string key)
		{
			return GetNode(key);
		}

		[System.Runtime.CompilerServices.SpecialName]
		public void SetItem(string key, JsonValue value)
		{
			Set(key, value);
		}

		/// <summary>
		/// A missing key throws JSONKeyNotFoundException instead of returning null; a null key
		/// reaches Dictionary.ContainsKey, which throws ArgumentNullException.
		/// </summary>
		public JsonValue GetNode(string key)
		{
			EnsureKey(key);
			return values[key];
		}

		/// <summary>
		/// The typed getters share one pattern: a value of the expected type is returned, JSON null
		/// becomes a C# null, and any other type throws CastFailureException naming the key.
		/// </summary>
		public JSON GetObject(string key)
		{
			EnsureKey(key);
			JsonValue value = values[key];
			if (value is JSON)
			{
				return (JSON)value;
			}
			else
			{
				if (value is JsonNull)
				{
					return null;
				}
				else
				{
					throw new CastFailureException(key, value, LiteralText.bvg("21NPTg=="),DebugInfo());
				}
			}
		}

		public JNumber GetNumber(string key)
		{
			EnsureKey(key);
			JsonValue value = values[key];
			if (value is JNumber)
			{
				return (JNumber)value;
			}
			else
			{
				if (value is JsonNull)
				{
					return null;
				}
				else
				{
					throw new CastFailureException(key, value, LiteralText.bvh(""),DebugInfo());
				}
			}
		}

		/// <summary>
		/// GetNumber maps JSON null to null, but an int cannot hold null, so that case throws
		/// ValueCastException instead.
		/// </summary>
		public int GetInt(string key)
		{
			JNumber number = GetNumber(key);
			if (number == null)
			{
				throw new ValueCastException(key, LiteralText.bvi("0250"),DebugInfo());
			}
			else
			{
				return number.ToInt32();
			}
		}

		public float GetFloat(string key)
		{
			JNumber number = GetNumber(key);
			if (number == null)
			{
				throw new ValueCastException(key, LiteralText.bvj(""),DebugInfo());
			}
			else
			{
				return number.ToSingle();
			}
		}

		public string GetString(string key)
		{
			EnsureKey(key);
			JsonValue value = values[key];
			if (value is JString)
			{
				return ((JString)value).RawValue();
			}
			else
			{
				if (value is JsonNull)
				{
					return null;
				}
				else
				{
					throw new CastFailureException(key, value, LiteralText.bvk("SnRyaW5n"),DebugInfo());
				}
			}
		}

		/// <summary>
		/// Unlike the other typed getters, JSON null is not accepted here and falls into the
		/// CastFailureException branch.
		/// </summary>
		public bool GetBool(string key)
		{
			EnsureKey(key);
			JsonValue value = values[key];
			if (value is JBoolean)
			{
				return ((JBoolean)value).GetBool();
			}
			else
			{
				throw new CastFailureException(key, value, LiteralText.bvl(""),DebugInfo());
			}
		}

		public JArray GetArray(string key)
		{
			EnsureKey(key);
			JsonValue value = values[key];
			if (value is JArray)
			{
				return (JArray)value;
			}
			else
			{
				if (value is JsonNull)
				{
					return null;
				}
				else
				{
					throw new CastFailureException(key, value, LiteralText.bvm("y0FycmF5"),DebugInfo());
				}
			}
		}

		/// <summary>
		/// Only a stored JsonNull counts as null; a missing key throws rather than returning true.
		/// </summary>
		public bool IsNull(string key)
		{
			if (values.ContainsKey(key))
			{
				JsonValue value = values[key];
				return (value is JsonNull);
			}
			else
			{
				throw new JSONKeyNotFoundException(LiteralText.bvn("") + key + LiteralText.bvn("") + DebugInfo());
			}
		}

		/// <summary>
		/// Checks run in a fixed order: null key, duplicate key, frozen, self-insertion,
		/// unwrappable value, cycle. The dictionary and keyOrder change only after all of them
		/// pass, so a failed Add leaves the object untouched.
		/// </summary>
		public void Add(string key, object value)
		{
			if (key == null)
			{
				throw new NullArgumentException(LiteralText.bvo("OGV5"),LiteralText.bvo("") + DebugInfo());
			}
			else
			{
				if (HasKey(key))
				{
					throw new ArgumentMessageException(LiteralText.bvo("") + key + LiteralText.bvo("") + DebugInfo());
				}
				else
				{
					if (IsFrozen())
					{
						throw new JsonReadOnlyException(LiteralText.bvo("") + DebugInfo());
					}
					else
					{
						// Catches direct self-insertion before wrapping; the ContainsReference
						// checks below catch indirect cases, e.g. adding b when b already contains
						// this object.
						if (value == this)
						{
							throw new ArgumentValueException(LiteralText.bvo("") + DebugInfo(), LiteralText.bvo("JWFsdWU="));
						}
						else
						{
							JsonValue jsonValue = CommonHelpers.WrapValue(value);
							if (jsonValue == null)
							{
								throw new JsonUnexpectedValueException(value, LiteralText.bvo("JWFsdWU="));
							}
							else
							{
								if (jsonValue is JSON)
								{
									if (((JSON)jsonValue).ContainsReference(this))
									{
										throw new ArgumentValueException(LiteralText.bvo("") + DebugInfo(),LiteralText.bvo("JWFsdWU="));
									}
								}
								else
								{
									if (jsonValue is JArray)
									{
										if (((JArray)jsonValue).ContainsReference(this))
										{
											throw new ArgumentValueException(LiteralText.bvo("") + DebugInfo(),LiteralText.bvo("JWFsdWU="));
										}
									}
								}
								values.Add(key, jsonValue);
								keyOrder.Add(key);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Inserts or overwrites. An overwritten key keeps its place in keyOrder, and a new key is
		/// appended at the end.
		/// </summary>
		public void Set(string key, object value)
		{
			if (key == null)
			{
				throw new NullArgumentException(LiteralText.bvp(""),LiteralText.bvp("") + DebugInfo());
			}
			else
			{
				if (IsFrozen())
				{
					throw new JsonReadOnlyException(LiteralText.bvp("") + DebugInfo());
				}
				else
				{
					if (value == this)
					{
						throw new ArgumentValueException(LiteralText.bvp("") + DebugInfo(), LiteralText.bvp(""));
					}
					else
					{
						JsonValue jsonValue = CommonHelpers.WrapValue(value);
						if (jsonValue == null)
						{
							throw new JsonUnexpectedValueException(value, LiteralText.bvp(""));
						}
						else
						{
							if (jsonValue is JSON)
							{
								if (((JSON)jsonValue).ContainsReference(this))
								{
									throw new ArgumentValueException(LiteralText.bvp("") + DebugInfo(),LiteralText.bvp(""));
								}
							}
							else
							{
								if (jsonValue is JArray)
								{
									if (((JArray)jsonValue).ContainsReference(this))
									{
										throw new ArgumentValueException(LiteralText.bvp("") + DebugInfo(),LiteralText.bvp(""));
									}
								}
							}
							// Only new keys go into keyOrder; appending an existing key again
							// would break the rule that both collections hold the same keys.
							if (values.ContainsKey(key))
							{
								values[key] = jsonValue;
							}
							else
							{
								values.Add(key, jsonValue);
								keyOrder.Add(key);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Same checks as Set, but the key must already exist, and that is tested before the frozen
		/// flag, so replacing a missing key in a frozen object reports the missing key.
		/// </summary>
		public void Replace(string key, object value)
		{
			if (key == null)
			{
				throw new NullArgumentException(LiteralText.bvq("f2V5"),LiteralText.bvq("") + DebugInfo());
			}
			else
			{
				if (!values.ContainsKey(key))
				{
					throw new JSONKeyNotFoundException(LiteralText.bvq("") + key + LiteralText.bvq("") + DebugInfo());
				}
				else
				{
					if (IsFrozen())
					{
						throw new JsonReadOnlyException(LiteralText.bvq("") + DebugInfo());
					}
					else
					{
						if (value == this)
						{
							throw new ArgumentValueException(LiteralText.bvq(""),LiteralText.bvq("YmFsdWU=") + DebugInfo());
						}
						else
						{
							JsonValue jsonValue = CommonHelpers.WrapValue(value);
							if (jsonValue == null)
							{
								throw new JsonUnexpectedValueException(value, LiteralText.bvq("YmFsdWU="));
							}
							else
							{
								if (jsonValue is JSON)
								{
									if (((JSON)jsonValue).ContainsReference(this))
									{
										throw new ArgumentValueException(LiteralText.bvq("") + DebugInfo(),LiteralText.bvq("YmFsdWU="));
									}
								}
								else
								{
									if (jsonValue is JArray)
									{
										if (((JArray)jsonValue).ContainsReference(this))
										{
											throw new ArgumentValueException(LiteralText.bvq("") + DebugInfo(),LiteralText.bvq("YmFsdWU="));
										}
									}
								}
								// Overwriting in place keeps the key's position, so keyOrder needs
								// no update.
								values[key] = jsonValue;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Here the frozen check comes before the key lookup, the opposite of Replace.
		/// </summary>
		public void Remove(string key)
		{
			if (key == null)
			{
				throw new NullArgumentException(LiteralText.bvr(""),LiteralText.bvr("") + DebugInfo());
			}
			else
			{
				if (IsFrozen())
				{
					throw new JsonReadOnlyException(LiteralText.bvr("") + DebugInfo());
				}
				else
				{
					if (!values.ContainsKey(key))
					{
						throw new JSONKeyNotFoundException(LiteralText.bvr("") + key + LiteralText.bvr("") + DebugInfo());
					}
					else
					{
						values.Remove(key);
						// Both collections must lose the key, otherwise WriteTo would later look
						// up a key that is no longer in the dictionary.
						keyOrder.Remove(key);
					}
				}
			}
		}

		public void Clear()
		{
			if (IsFrozen())
			{
				throw new JsonReadOnlyException(LiteralText.bvs("") + DebugInfo());
			}
			else
			{
				values.Clear();
				keyOrder.Clear();
			}
		}

		private void EnsureKey(string key)
		{
			if (!values.ContainsKey(key))
			{
				throw new JSONKeyNotFoundException(LiteralText.bvt("") + key + LiteralText.bvt("") + DebugInfo());
			}
		}

		public override string ToJsonString()
		{
			return base.ToJsonString();
		}

		public override string ToJsonString(JsonWriterOptions options)
		{
			return base.ToJsonString(options);
		}

		public string ToPrettyString()
		{
			JsonWriterOptions options = new JsonWriterOptions();
			options.PrettyPrint = true;
			return ToJsonString(options);
		}

		/// <summary>
		/// Writes members in keyOrder order; the +1 indent after '{' and the -1 before '}' are
		/// paired, and an empty object is written as the pair "{}" with no indentation.
		/// </summary>
		internal override void WriteTo(IndentWriter writer)
		{
			// Only logs a mismatch between the two collections and goes on writing.
			if (values.Count != keyOrder.Count)
			{
				UnityEngine.Debug.LogError(LiteralText.bvu("") + values.Count + LiteralText.bvu("") + keyOrder.Count + LiteralText.bvu("Sw=="));
			}
			if (values.Count > 0)
			{
				writer.WriteCharIndentAfter('{', 1);
				bool first = true;
				foreach (string key in keyOrder)
				{
					if (!first)
					{
						writer.WriteCharIndentAfter(',', 0);
					}
					else
					{
						first = false;
					}
					// Each member is written as escaped key, a spaced ':', then the value writing
					// itself, recursively for nested containers.
					JString.WriteEscaped(writer, key);
					writer.WriteCharSpaced(':', true);
					values[key].WriteTo(writer);
				}
				writer.WriteIndentBeforeChar(-1, '}');
			}
			else
			{
				writer.WriteCharPair('{', '}');
			}
		}

		public static JSON Parse(string json)
		{
			if (json == null)
			{
				throw new NullArgumentException(LiteralText.bvv(""),LiteralText.bvv(""));
			}
			else
			{
				return ParseSingle(json, null);
			}
		}

		/// <summary>
		/// Builds options whose only setting is the label, which ends up as the path in later error
		/// messages.
		/// </summary>
		public static JSON ParseWithOptions(string json, string label)
		{
			if (json == null)
			{
				throw new NullArgumentException(LiteralText.bvw(""),LiteralText.bvw("") + global::JsonParseException.FormatMessage(label));
			}
			else
			{
				JsonFormatOptions settings = new JsonFormatOptions();
				settings.Label = label;
				return ParseSingle(json, settings);
			}
		}

		public static JSON ParseWithOptions(string json, JsonFormatOptions settings)
		{
			if (json == null)
			{
				throw new NullArgumentException(LiteralText.bvx(""),LiteralText.bvx("") + global::JsonParseException.SettingsInfo(settings));
			}
			else
			{
				if (settings == null)
				{
					throw new NullArgumentException(LiteralText.bvx(""),LiteralText.bvx("") + global::JsonParseException.SettingsInfo(settings));
				}
				else
				{
					return ParseSingle(json, settings);
				}
			}
		}

		/// <summary>
		/// Rejects empty and whitespace-only input, reads exactly one object that must start with
		/// '{', then fails on any further non-whitespace unless the settings allow trailing text.
		/// </summary>
		private static JSON ParseSingle(string json, JsonFormatOptions settings)
		{
			int length = json.Length;
			if (length == 0)
			{
				throw global::JsonParseException.ErrorWithSettings(LiteralText.bvy(""),settings);
			}
			else
			{
				ParserHost parser = new ParserHost(json, settings);
				if (!parser.HasNonWhitespace())
				{
					throw global::JsonParseException.ErrorWithSettings(LiteralText.bvy("") + length + LiteralText.bvy(""),settings);
				}
				else
				{
					// expectOpen true, allowEnd false, stopOnOther false: the first non-whitespace
					// character must be '{' and running out of input is an error.
					JSON result = ReadObject(parser, true, false, false);
					if (!parser.AllowsTrailingText())
					{
						char extra;
						CharReader reader = parser.GetReader();
						if (reader.TryReadNonWhitespace(out extra))
						{
							throw global::JsonParseException.ErrorWithLongContext(parser);
						}
					}
					// The label, which may be null, becomes the path used in this object's error
					// messages.
					result.SetPath(parser.GetLabel());
					return result;
				}
			}
		}

		public static JSON[] ParseMany(string json)
		{
			if (json == null)
			{
				throw new NullArgumentException(LiteralText.bvz(""),LiteralText.bvz(""));
			}
			else
			{
				return ParseAll(json, null);
			}
		}

		public static JSON[] ParseMany(string json, global::JsonFormatOptions settings)
		{
			if (json == null)
			{
				throw new NullArgumentException(LiteralText.bwa(""),LiteralText.bwa(""));
			}
			else
			{
				if (settings == null)
				{
					throw new NullArgumentException(LiteralText.bwa(""),LiteralText.bwa(""));
				}
				else
				{
					return ParseAll(json, settings);
				}
			}
		}

		/// <summary>
		/// Reads consecutive top-level objects until ReadObject returns null, either at end of
		/// input or, when trailing text is allowed, at the first character that is not '{'. Empty
		/// input gives an empty array.
		/// </summary>
		private static JSON[] ParseAll(string json, JsonFormatOptions settings)
		{
			ParserHost parser = new ParserHost(json, settings);
			bool stopOnOther = parser.AllowsTrailingText();
			List <JSON>results = new List <JSON>();
			while (true)
			{
				JSON item = ReadObject(parser, true, true, stopOnOther);
				if (item != null && parser.GetLabel() != null)
				{
					// Each result's path is the label plus its position in the results, so the
					// third object gets index 2.
					item.SetPath(parser.GetLabel() + LiteralText.bwb("eFs=") + results.Count + LiteralText.bwb("BQ=="));
				}
				if (item == null)
				{
					return results.ToArray();
				}
				else
				{
					results.Add(item);
				}
			}
		}

		/// <summary>
		/// When expectOpen is false the caller has already consumed '{'. allowEnd turns end of
		/// input before '{' into a null result, and stopOnOther does the same for any other first
		/// character. Tracing {"a":1}: '{' is read, '"' starts key a, ':' is checked, ReadValue
		/// reads 1, then '}' returns the object.
		/// </summary>
		internal static JSON ReadObject(ParserHost parser, bool expectOpen, bool allowEnd, bool stopOnOther)
		{
			char current;
			global::CharReader reader = parser.GetReader();
			if (expectOpen)
			{
				if (!reader.TryReadNonWhitespace(out current))
				{
					if (allowEnd)
					{
						return null;
					}
					else
					{
						throw global::JsonParseException.ErrorWithReader(LiteralText.bwc(""),parser);
					}
				}
				else
				{
					if (current != '{')
					{
						if (stopOnOther)
						{
							return null;
						}
						else
						{
							throw global::JsonParseException.ErrorWithReader(LiteralText.bwc("") + current + LiteralText.bwc(""),parser);
						}
					}
				}
			}
			JSON result = new JSON();
			current = reader.ReadNonWhitespace();
			// An empty object is only accepted right after '{'; a trailing comma as in {"a":1,}
			// leaves '}' where a '"' is required and fails.
			if (current == '}')
			{
				return result;
			}
			string key = null;
			while (true)
			{
				if (current != '"')
				{
					throw global::JsonParseException.ErrorWithReaderContext(LiteralText.bwc("") + current + LiteralText.bwc(""), parser);
				}
				key = JString.ReadStringBody(parser);
				current = reader.ReadNonWhitespace();
				if (current != ':')
				{
					throw global::JsonParseException.ErrorWithReaderContext(LiteralText.bwc("") + current + LiteralText.bwc(""), parser);
				}
				// Add rejects a key seen earlier in the same object, so duplicate keys in the text
				// raise an exception.
				result.Add(key, parser.ReadValue());
				current = reader.ReadNonWhitespace();
				if (current == '}')
				{
					return result;
				}
				if (current != ',')
				{
					throw global::JsonParseException.ErrorWithReaderContext(LiteralText.bwc("") + current + LiteralText.bwc(""), parser);
				}
				current = reader.ReadNonWhitespace();
			}
		}

		public static JSON FromObject(object source)
		{
			return FromObject(source, new global::JsonFlagHolder());
		}

		/// <summary>
		/// Wraps any object through the helper and accepts the result only if it is a JSON object;
		/// an array or scalar throws JsonTypeException just like an unconvertible value.
		/// </summary>
		public static JSON FromObject(object source, global::JsonFlagHolder settings)
		{
			JsonValue value = CommonHelpers.WrapObject(source, settings);
			if (value == null)
			{
				throw new JsonTypeException(LiteralText.bwd(""),source,LiteralText.bwd(""));
			}
			else
			{
				if (!(value is JSON))
				{
					throw new JsonTypeException(LiteralText.bwd(""),source,LiteralText.bwd(""));
				}
				else
				{
					return (JSON)value;
				}
			}
		}

		public T Deserialize<T>()
		{
			return this.Deserialize<T>(new JsonReaderOptions());
		}

		public T Deserialize<T>(global::JsonReaderOptions options)
		{
			// Top-level conversion passes no field name, so error messages at this level name only
			// the type.
			object result = ConvertTo(typeof (T), null, options);
			return (T)result;
		}

		/// <summary>
		/// Activator.CreateInstance needs a public parameterless constructor for type. A Dictionary
		/// target gets one entry per key; any other type gets its serialized fields filled from
		/// keys with the same name, each value converted recursively to the field's type.
		/// </summary>
		internal override object ConvertTo(System.Type type, string fieldName, JsonReaderOptions options)
		{
			object instance = System.Activator.CreateInstance(type);
			if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof (Dictionary<,>))
			{
				System.Type[] typeArguments = type.GetGenericArguments();
				// Object counts as string-keyed, so such a dictionary gets the JSON keys as
				// strings.
				bool stringKeys = (typeArguments[0] == typeof (System.String) || typeArguments[0] == typeof (System.Object));
				if (!options.AllowNonStringKeys && !stringKeys)
				{
					throw ReflectionArgumentException.CreateTypeMismatch(typeArguments[0],fieldName);
				}
				else
				{
					// Int and long keys are parsed from the JSON key text with int.Parse or
					// long.Parse, so a key such as "x" throws FormatException; other key types are
					// refused.
					bool intKeys = (typeArguments[0] == typeof (System.Int32));
					bool longKeys = (typeArguments[0] == typeof (System.Int64));
					if (!stringKeys && !intKeys && !longKeys)
					{
						throw ReflectionArgumentException.CreateInvalidType(typeArguments[0],fieldName);
					}
					else
					{
						IDictionary dictionary = (IDictionary)instance;
						foreach (string key in values.Keys)
						{
							JsonValue value = values[key];
							object converted = value.ConvertTo(typeArguments[1], fieldName, options);
							if (intKeys)
							{
								dictionary.Add(int.Parse(key), converted);
							}
							else
							{
								if (longKeys)
								{
									dictionary.Add(long.Parse(key), converted);
								}
								else
								{
									dictionary.Add(key, converted);
								}
							}
						}
						return instance;
					}
				}
			}
			else
			{
				int assigned = 0;
				{
					// Both public and non-public instance fields are listed, and IsSerializedField
					// decides which of them take part.
					System.Reflection.FieldInfo[] fields = instance.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);
					foreach (System.Reflection.FieldInfo field in fields)
					{
						if (CommonHelpers.IsSerializedField(field))
						{
							string name = field.Name;
							if (HasKey(name))
							{
								JsonValue fieldValue = GetItem(name);
								object converted = fieldValue.ConvertTo(field.FieldType, name,options);
								field.SetValue(instance, converted);
								assigned++;
							}
							else
							{
								if (options.RequireAllFields)
								{
									throw ReflectionArgumentException.CreateFieldNotFound(name,type);
								}
							}
						}
					}
					// assigned counts keys that matched a field, so a shortfall means some keys
					// were unused; e.g. three keys with two matched fields gives 2 < 3 and throws
					// when extra keys are rejected.
					if (options.RejectExtraKeys && assigned < Count())
					{
						throw ReflectionArgumentException.CreateNotAllowed(type);
					}
					else
					{
						return instance;
					}
				}
			}
		}

		/// <summary>
		/// Freezes recursively, marking nested objects and arrays read-only as well; the cycle
		/// checks in Add, Set and Replace are what keep this recursion finite.
		/// </summary>
		public void Freeze()
		{
			frozen = true;
			foreach (JsonValue value in values.Values)
			{
				if (value is JSON)
				{
					((JSON)value).Freeze();
				}
				else
				{
					if (value is JArray)
					{
						((JArray)value).MarkReadOnly();
					}
				}
			}
		}

		public bool IsFrozen()
		{
			return frozen;
		}

		public void OnBeforeRead(string path)
		{
		}

		public void SetPath(string path)
		{
			debugPath = path;
		}

		/// <summary>
		/// Combines debugPath with a fixed label so error messages can say which parsed object
		/// failed.
		/// </summary>
		private string DebugInfo()
		{
			return CommonHelpers.FormatKeyValue(debugPath, LiteralText.bwe("tFNPTg=="));
		}
	}
}
