// Stand-in for the Unity engine: JsonUtility.FromJson over System.Text.Json, on the fields Unity serializes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
	public static class JsonUtility
	{
		/// <summary>
		/// Unity rejects types derived from UnityEngine.Object, such as MonoBehaviour, with an
		/// ArgumentException; this stub creates one through Activator and fills its fields.
		/// </summary>
		public static T FromJson<T>(string json)
		{
			using (JsonDocument document = JsonDocument.Parse(json))
			{
				return (T)Fill(Activator.CreateInstance(typeof(T), true), document.RootElement);
			}
		}

		private static object Fill(object target, JsonElement json)
		{
			foreach (FieldInfo field in target.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
			{
				bool serialized = field.IsPublic || field.IsDefined(typeof(SerializeField), false);
				if (serialized && !field.IsDefined(typeof(NonSerializedAttribute), false) && Supported(field.FieldType) && json.ValueKind == JsonValueKind.Object && json.TryGetProperty(field.Name, out JsonElement value))
				{
					field.SetValue(target, Read(value, field.FieldType));
				}
			}
			return target;
		}

		private static Type ElementType(Type type)
		{
			if (type.IsArray)
			{
				return type.GetElementType();
			}
			return type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>) ? type.GetGenericArguments()[0] : null;
		}

		private static bool Supported(Type type)
		{
			if (type.IsPrimitive || type == typeof(string) || type.IsEnum)
			{
				return true;
			}
			Type element = ElementType(type);
			if (element != null)
			{
				return ElementType(element) == null && Supported(element);
			}
			return type.IsDefined(typeof(SerializableAttribute), false) && !typeof(IDictionary).IsAssignableFrom(type) && type != typeof(decimal);
		}

		private static object Read(JsonElement value, Type type)
		{
			if (type == typeof(string))
			{
				return value.ValueKind == JsonValueKind.String ? value.GetString() : value.GetRawText();
			}
			if (type == typeof(bool))
			{
				return value.ValueKind == JsonValueKind.True;
			}
			if (type.IsPrimitive || type.IsEnum)
			{
				double number = value.ValueKind == JsonValueKind.Number ? value.GetDouble() : 0d;
				return type.IsEnum ? Enum.ToObject(type, (long)number) : Convert.ChangeType(number, type, CultureInfo.InvariantCulture);
			}
			Type element = ElementType(type);
			if (element != null)
			{
				IList list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(element));
				if (value.ValueKind == JsonValueKind.Array)
				{
					foreach (JsonElement item in value.EnumerateArray())
					{
						list.Add(Read(item, element));
					}
				}
				if (!type.IsArray)
				{
					return list;
				}
				Array array = Array.CreateInstance(element, list.Count);
				list.CopyTo(array, 0);
				return array;
			}
			return Fill(Activator.CreateInstance(type, true), value);
		}
	}
}
