using System;
using SLua;
using System.Text;
using UnityEngine;

namespace Sylania
{
    /// <summary>
    /// json utilities
    /// </summary>
    [CustomLuaClass]
    public static class JsonUtils
    {
        /// <summary>
        /// JsonUtility cannot read or write a bare top-level array, so arrays travel as
        /// {"array":[...]}; the field name must stay "array".
        /// </summary>
        [Serializable]
        private struct ArrayWrapper<T>
        {
            public T[] array;
        }
        /// <summary>
        /// parse object from json
        /// </summary>
        public static T FromBytes<T>(byte[] json)
        {
            // Null or empty input gives default(T) without reaching JsonUtility.
            return json != null && json.Length > 0 ? JsonUtility.FromJson<T>(Encoding.UTF8.GetString(json)) : default(T);
        }
        /// <summary>
        /// parse object from json
        /// </summary>
        public static T FromString<T>(string json)
        {
            return string.IsNullOrEmpty(json) ? default(T) : JsonUtility.FromJson<T>(json);
        }
        /// <summary>
        /// parse array from json
        /// </summary>
        public static T[] ArrayFromBytes<T>(byte[] json)
        {
            // Expects the wrapped {"array":[...]} form described at ArrayWrapper.
            return json != null && json.Length > 0 ? JsonUtility.FromJson<ArrayWrapper<T>>(Encoding.UTF8.GetString(json)).array : null;
        }
        /// <summary>
        /// parse array from json
        /// </summary>
        public static T[] ArrayFromString<T>(string json)
        {
            // Only null short-circuits here; an empty string still goes to JsonUtility.
            return json == null ? null : JsonUtility.FromJson<ArrayWrapper<T>>(json).array;
        }
        /// <summary>
        /// parse object from json
        /// </summary>
        public static object FromBytes(byte[] json, Type type)
        {
            // Null input or null type gives null; an empty array still goes to JsonUtility.
            return json == null || type == null ? null : JsonUtility.FromJson(Encoding.UTF8.GetString(json), type);
        }
        /// <summary>
        /// parse object from json
        /// </summary>
        public static object FromString(string json, System.Type type)
        {
            return JsonUtility.FromJson(json, type);
        }

        /// <summary>
        /// serialize object to json
        /// </summary>
        public static string ToString(object inst)
        {
            return JsonUtility.ToJson(inst);
        }

        /// <summary>
        /// serialize object to json with readability
        /// </summary>
        public static string ToReadableString(object inst)
        {
            return JsonUtility.ToJson(inst, true);
        }

        /// <summary>
        /// serialize object to json
        /// </summary>
        public static byte[] ToBytes(object inst)
        {
            // Encoding.GetBytes adds no byte-order mark, so these bytes read back through
            // FromBytes.
            return Encoding.UTF8.GetBytes(JsonUtility.ToJson(inst));
        }

        /// <summary>
        /// serialize object to array-json
        /// </summary>
        public static string ArrayToString<T>(T[] inst, bool readability)
        {
            // Produces the same wrapper shape that ArrayFromString reads.
            ArrayWrapper<T> w = new ArrayWrapper<T>() { array = inst };
            return JsonUtility.ToJson(w, readability);
        }

        /// <summary>
        /// serialize object to array-json
        /// </summary>
        public static byte[] ArrayToBytes<T>(T[] inst)
        {
            ArrayWrapper<T> w = new ArrayWrapper<T>() { array = inst };
            return Encoding.UTF8.GetBytes(JsonUtility.ToJson(w));
        }
    }
}
