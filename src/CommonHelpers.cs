/*
 * Converts CLR values and objects into the JSON value types, and trims stack traces for the custom
 * exceptions. WrapObject recurses through dictionaries, lists and serialized fields and hands leaf
 * values to WrapValue.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using Leguar.TotalJSON;

internal class CommonHelpers
{
	/// <summary>
	/// A field counts when it is public and not const, or when it carries Unity's SerializeField
	/// attribute.
	/// </summary>
	internal static bool IsSerializedField(FieldInfo field)
	{
		if (field.IsPublic && !field.IsLiteral)
		{
			return true;
		}
		return field.GetCustomAttributes(typeof(SerializeField), false).Length > 0;
	}

	/// <summary>
	/// null becomes JsonNull; any type not listed here, such as char, returns null so that
	/// WrapObject can fall back to reflection.
	/// </summary>
	internal static JsonValue WrapValue(object value)
	{
		if (value == null)
		{
			return new JsonNull();
		}
		if (value is JsonValue)
		{
			return (JsonValue)value;
		}
		if (value is string)
		{
			return new JString((string)value);
		}
		if (value is bool)
		{
			return new JBoolean((bool)value);
		}
		if (value is int || value is short || value is byte || value is sbyte || value is ushort)
		{
			return new JNumber(Convert.ToInt32(value));
		}
		if (value is long || value is uint)
		{
			return new JNumber(Convert.ToInt64(value));
		}
		// ulong goes through its invariant-culture string because values above long.MaxValue can't
		// fit in Int64.
		if (value is ulong)
		{
			return new JNumber(((ulong)value).ToString(CultureInfo.InvariantCulture));
		}
		if (value is float)
		{
			return new JNumber((float)value);
		}
		if (value is double)
		{
			return new JNumber((double)value);
		}
		if (value is decimal)
		{
			return new JNumber((decimal)value);
		}
		if (value is IDictionary)
		{
			return new JSON((IDictionary)value);
		}
		if (value is IList)
		{
			return new JArray((IList)value);
		}
		return null;
	}

	internal static JsonValue WrapObject(object value, JsonFlagHolder flags)
	{
		if (value is IDictionary)
		{
			JSON json = new JSON();
			foreach (DictionaryEntry entry in (IDictionary)value)
			{
				json.Add(Convert.ToString(entry.Key, CultureInfo.InvariantCulture), CommonHelpers.WrapObject(entry.Value, flags));
			}
			return json;
		}
		if (value is IList)
		{
			JArray array = new JArray();
			foreach (object item in (IList)value)
			{
				array.Add(CommonHelpers.WrapObject(item, flags));
			}
			return array;
		}
		JsonValue plain = CommonHelpers.WrapValue(value);
		if (plain != null)
		{
			return plain;
		}
		// Values that are not dictionaries, lists or plain values become a JSON object keyed by
		// field name, built from instance fields only.
		JSON fields = new JSON();
		foreach (FieldInfo field in value.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
		{
			if (CommonHelpers.IsSerializedField(field))
			{
				fields.Add(field.Name, CommonHelpers.WrapObject(field.GetValue(value), flags));
			}
		}
		return fields;
	}

	internal static string FormatKeyValue(string value, string key)
	{
		if (value != null)
		{
			return LiteralText.brt("sS0g") + key + LiteralText.brt("") + value + LiteralText.brt("sw==");
		}
		return string.Empty;
	}

	/// <summary>
	/// Drops leading frames while IsLibraryFrame accepts them and returns the text from the first
	/// other frame. A trace with no newline comes back unchanged. If every newline-ended frame is
	/// dropped, only the last line remains. A newline at index 0 also stops the loop.
	/// </summary>
	internal static string TrimStackTrace(string stackTrace)
	{
		string rest = stackTrace;
		bool singleLine = true;
		for (;;)
		{
			int newLine = CommonHelpers.IndexOfNewLine(rest);
			if (newLine <= 0)
			{
				break;
			}
			singleLine = false;
			if (!CommonHelpers.IsLibraryFrame(rest.Substring(0, newLine)))
			{
				return rest;
			}
			rest = rest.Substring(newLine + 1);
		}
		if (singleLine)
		{
			return stackTrace;
		}
		return rest;
	}

	private static int IndexOfNewLine(string text)
	{
		return text.IndexOf('\n');
	}

	/// <summary>
	/// A frame matches when the LiteralText.bru text appears in it and neither '(' nor '&lt;'
	/// occurs before that text. Either character at index 0 is ignored.
	/// </summary>
	private static bool IsLibraryFrame(string line)
	{
		int markerIndex = line.IndexOf(LiteralText.bru(""));
		if (markerIndex < 0)
		{
			return false;
		}
		int parenIndex = line.IndexOf('(');
		if (parenIndex > 0 && parenIndex < markerIndex)
		{
			return false;
		}
		int angleIndex = line.IndexOf('<');
		return angleIndex <= 0 || angleIndex >= markerIndex;
	}
}
