/*
 * Argument errors for reflection-based conversion, created only through the static Create methods
 * because the constructor is private. Each factory joins LiteralText pieces with a type and,
 * through FormatFieldName, an optional field clause. The stack trace is trimmed like the other
 * exceptions here.
 */
using System;

public class ReflectionArgumentException : ArgumentException
{
	private ReflectionArgumentException(string message) : base(message)
	{
	}

	public override string StackTrace
	{
		get
		{
			return CommonHelpers.TrimStackTrace(base.StackTrace);
		}
	}

	/// <summary>
	/// CreateTypeMismatch and CreateInvalidType differ only in the LiteralText pieces they join.
	/// </summary>
	internal static ReflectionArgumentException CreateTypeMismatch(Type type, string fieldName)
	{
		string text = string.Concat(new object[]
		{
			LiteralText.brz(""),
			type,
			LiteralText.brz("vg=="),
			ReflectionArgumentException.FormatFieldName(fieldName),
			LiteralText.brz("")
		});
		return new ReflectionArgumentException(text);
	}

	internal static ReflectionArgumentException CreateInvalidType(Type type, string fieldName)
	{
		string text = string.Concat(new object[]
		{
			LiteralText.bsa(""),
			type,
			LiteralText.bsa("8g=="),
			ReflectionArgumentException.FormatFieldName(fieldName),
			LiteralText.bsa("")
		});
		return new ReflectionArgumentException(text);
	}

	/// <summary>
	/// value must be non-null, since its runtime type is put in the message.
	/// </summary>
	internal static ReflectionArgumentException CreateWrongValue(JsonValue value, Type type, string fieldName)
	{
		string text = string.Concat(new object[]
		{
			LiteralText.bsb(""),
			value.GetType(),
			LiteralText.bsb(""),
			type,
			LiteralText.bsb("xA=="),
			ReflectionArgumentException.FormatFieldName(fieldName)
		});
		return new ReflectionArgumentException(text);
	}

	internal static ReflectionArgumentException CreateFieldNotFound(string fieldName, Type type)
	{
		string text = string.Concat(new object[]
		{
			LiteralText.bsc("vWFuJ3QgZmluZCBmaWVsZCBuYW1lZCAn"),
			fieldName,
			LiteralText.bsc(""),
			type,
			LiteralText.bsc("")
		});
		return new ReflectionArgumentException(text);
	}

	internal static ReflectionArgumentException CreateNotAllowed(Type type)
	{
		string text = string.Concat(new object[]
		{
			LiteralText.bsd(""),
			type,
			LiteralText.bsd("")
		});
		return new ReflectionArgumentException(text);
	}

	/// <summary>
	/// A null or empty field name gives an empty clause, so the message reads the same as one
	/// without a field.
	/// </summary>
	private static string FormatFieldName(string fieldName)
	{
		if (!string.IsNullOrEmpty(fieldName))
		{
			return LiteralText.bse("yyhmaWVsZCAi") + fieldName + LiteralText.bse("ySk=");
		}
		return string.Empty;
	}
}
