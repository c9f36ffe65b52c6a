// Stand-in for the Unity engine's JsonUtility over System.Text.Json: public fields only (no properties, no [NonSerialized]).
using System;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;

namespace UnityEngine
{
	public static partial class JsonUtility
	{
		static readonly JsonSerializerOptions s_Options = CreateOptions(false);
		static readonly JsonSerializerOptions s_Pretty = CreateOptions(true);

		static JsonSerializerOptions CreateOptions(bool pretty)
		{
			var resolver = new DefaultJsonTypeInfoResolver();
			resolver.Modifiers.Add(FieldsOnly);
			return new JsonSerializerOptions
			{
				IncludeFields = true,
				WriteIndented = pretty,
				IndentSize = 4,
				NumberHandling = JsonNumberHandling.AllowNamedFloatingPointLiterals,
				TypeInfoResolver = resolver
			};
		}

		static void FieldsOnly(JsonTypeInfo typeInfo)
		{
			if (typeInfo.Kind != JsonTypeInfoKind.Object)
				return;
			for (int i = typeInfo.Properties.Count - 1; i >= 0; i--)
			{
				ICustomAttributeProvider member = typeInfo.Properties[i].AttributeProvider;
				// Only public fields reach this list, so a private field marked [SerializeField]
				// is neither written nor read here, unlike Unity's JsonUtility, which serializes
				// it.
				if (!(member is FieldInfo field) || field.IsDefined(typeof(NonSerializedAttribute), false) || field.IsStatic)
					typeInfo.Properties.RemoveAt(i);
			}
		}

		public static string ToJson(object obj)
		{
			return ToJson(obj, false);
		}

		public static string ToJson(object obj, bool prettyPrint)
		{
			if (obj == null)
				return "";
			return JsonSerializer.Serialize(obj, obj.GetType(), prettyPrint ? s_Pretty : s_Options);
		}

		public static T FromJson<T>(string json)
		{
			return (T)FromJson(json, typeof(T));
		}

		/// <summary>null or "" gives null; the JSON must be an object.</summary>
		public static object FromJson(string json, Type type)
		{
			if (string.IsNullOrEmpty(json))
				return null;
			if (type == null)
				throw new ArgumentNullException(nameof(type));
			if (!json.TrimStart().StartsWith("{"))
				throw new ArgumentException("JSON must represent an object type.");
			return JsonSerializer.Deserialize(json, type, s_Options);
		}
	}
}
