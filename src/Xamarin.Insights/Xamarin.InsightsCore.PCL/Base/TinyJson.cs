/*
 * Serializes object graphs to JSON text without an external library. Write dispatches on the
 * runtime type: scalars first, then, while depth remains, exceptions, dictionaries, other
 * enumerables, and finally any object written as its public instance fields that IsWritten allows.
 * Each step into a member or item lowers depth by one, and at zero a non-scalar value is written
 * as null, which also keeps reference cycles from recursing forever. Properties are never written,
 * only fields.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Reflection;
using System.Text;
using Xamarin.InsightsCore.Attributes;

namespace Xamarin.InsightsCore
{
	/// <summary>
	/// Json writer available on all platforms. Objects are written as their public fields, less those marked
	/// [JsonIgnore] and those whose collection type is disabled; nothing deeper than the depth given is written.
	/// </summary>
	internal static class TinyJson
	{
		[Flags]
		public enum JsonOptions
		{
			None = 0
		}

		public static string Serialize(object obj)
		{
			// Depth 16 lets objects nest 15 levels below the root before deeper values turn into
			// null.
			return Serialize(obj, 16, JsonOptions.None);
		}

		public static string Serialize(object obj, int depth, JsonOptions options)
		{
			var builder = new StringBuilder();
			Write(builder, obj, depth);
			return builder.ToString();
		}

		/// <summary>
		/// Scalars are written whatever the depth; only containers and objects are cut off. With
		/// depth 1, an object whose int field A holds 1 gives {"A":1}, but if A held an object it
		/// would give {"A":null}.
		/// </summary>
		private static void Write(StringBuilder builder, object value, int depth)
		{
			if (value == null)
			{
				builder.Append("null");
			}
			else if (value is string || value is char || value is Enum)
			{
				// Enums are written as their name in quotes, and a char as a one-character string.
				WriteString(builder, value.ToString());
			}
			else if (value is bool)
			{
				builder.Append((bool)value ? "true" : "false");
			}
			else if (value is float || value is double)
			{
				var number = Convert.ToDouble(value);
				// JSON has no NaN or infinity, so these become null. A float is widened first, so
				// 0.1f is written as 0.10000000149011612.
				builder.Append(double.IsNaN(number) || double.IsInfinity(number) ? "null" : number.ToString("R", CultureInfo.InvariantCulture));
			}
			else if (value.GetType().IsPrimitive || value is decimal)
			{
				// Invariant culture keeps the decimal point a dot whatever the device locale.
				builder.Append(Convert.ToString(value, CultureInfo.InvariantCulture));
			}
			else if (depth <= 0)
			{
				builder.Append("null");
			}
			else if (value is Exception)
			{
				// only what describes the exception: its reflection members (TargetSite and the like) are not walked
				var exception = (Exception)value;
				builder.Append('{');
				WriteMember(builder, false, "Type", exception.GetType().FullName, depth);
				WriteMember(builder, true, "Message", exception.Message, depth);
				WriteMember(builder, true, "StackTrace", exception.StackTrace, depth);
				WriteMember(builder, true, "Data", exception.Data, depth);
				WriteMember(builder, true, "InnerException", exception.InnerException, depth);
				builder.Append('}');
			}
			else if (value is IDictionary)
			{
				builder.Append('{');
				var first = true;
				foreach (DictionaryEntry entry in (IDictionary)value)
				{
					// Keys are written through ToString, so keys from different types that print
					// alike produce duplicate names.
					WriteMember(builder, !first, entry.Key.ToString(), entry.Value, depth);
					first = false;
				}
				builder.Append('}');
			}
			else if (value is IEnumerable)
			{
				builder.Append('[');
				var first = true;
				foreach (var item in (IEnumerable)value)
				{
					if (!first)
					{
						builder.Append(',');
					}
					// Items sit one level deeper than their list, as members do below their
					// object.
					Write(builder, item, depth - 1);
					first = false;
				}
				builder.Append(']');
			}
			else
			{
				builder.Append('{');
				var first = true;
				foreach (var field in value.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
				{
					if (IsWritten(field))
					{
						// Fields marked JsonIgnore, or whose collection type is disabled, are
						// skipped entirely, name included, so the comma rule tracks only the
						// fields actually written.
						WriteMember(builder, !first, field.Name, field.GetValue(value), depth);
						first = false;
					}
				}
				builder.Append('}');
			}
		}

		private static bool IsWritten(FieldInfo field)
		{
			if (field.IsDefined(typeof(JsonIgnore), true))
			{
				return false;
			}
			var fieldType = (JsonFieldType)Attribute.GetCustomAttribute(field, typeof(JsonFieldType));
			// Written when there is no JsonFieldType attribute or when its CollectionType shares
			// no bits with Device.DisabledCollectionTypes.
			return fieldType == null || (Device.DisabledCollectionTypes & fieldType.CollectionType) == 0;
		}

		private static void WriteMember(StringBuilder builder, bool comma, string name, object value, int depth)
		{
			if (comma)
			{
				builder.Append(',');
			}
			WriteString(builder, name);
			builder.Append(':');
			Write(builder, value, depth - 1);
		}

		private static void WriteString(StringBuilder builder, string text)
		{
			builder.Append('"');
			foreach (var c in text)
			{
				switch (c)
				{
					case '"':
						builder.Append("\\\"");
						break;
					case '\\':
						builder.Append("\\\\");
						break;
					case '\n':
						builder.Append("\\n");
						break;
					case '\r':
						builder.Append("\\r");
						break;
					case '\t':
						builder.Append("\\t");
						break;
					default:
						if (c < ' ')
						{
							builder.AppendFormat("\\u{0:x4}", (int)c);
						}
						else
						{
							builder.Append(c);
						}
						break;
				}
			}
			builder.Append('"');
		}
	}
}
