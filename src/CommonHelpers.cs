using System;
using System.Reflection;
using UnityEngine;

internal class CommonHelpers
{
	internal static bool IsSerializedField(FieldInfo field)
	{
		if (field.IsPublic && !field.IsLiteral)
		{
			return true;
		}
		return field.GetCustomAttributes(typeof(SerializeField), false).Length > 0;
	}

	internal static string FormatKeyValue(string value, string key)
	{
		if (value != null)
		{
			return LiteralText.brt("sS0g") + key + LiteralText.brt("") + value + LiteralText.brt("sw==");
		}
		return string.Empty;
	}

	internal static string TrimStackTrace(string stackTrace)
	{
		string text = stackTrace;
		bool flag = true;
		for (;;)
		{
			int num = CommonHelpers.IndexOfNewLine(text);
			if (num <= 0)
			{
				break;
			}
			flag = false;
			if (!CommonHelpers.IsLibraryFrame(text.Substring(0, num)))
			{
				return text;
			}
			text = text.Substring(num + 1);
		}
		if (flag)
		{
			return stackTrace;
		}
		return text;
	}

	private static int IndexOfNewLine(string text)
	{
		return text.IndexOf('\n');
	}

	private static bool IsLibraryFrame(string line)
	{
		int num = line.IndexOf(LiteralText.bru(""));
		if (num < 0)
		{
			return false;
		}
		int num2 = line.IndexOf('(');
		if (num2 > 0 && num2 < num)
		{
			return false;
		}
		int num3 = line.IndexOf('<');
		return num3 <= 0 || num3 >= num;
	}
}
