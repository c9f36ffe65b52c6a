/*
 * Converts between strings and numbers, colours, vectors, quaternions, arrays and dictionaries,
 * and formats times, byte sizes and hex dumps for display. The typed Parse(string, default)
 * overloads are the base the rest builds on: the colour, vector, list, array and dictionary
 * readers split their text on ',' and hand each piece to one of them, so a missing or unreadable
 * piece falls back to a default instead of throwing. Writers produce the same comma-separated
 * layout the readers expect. Every member is static with no shared state; SLua's CustomLuaClass
 * exposes the class to Lua, and members marked DoNotToLua stay C#-only.
 */
using System;
using System.Collections.Generic;
using System.Text;
using SLua;
using UnityEngine;

namespace Sylania
{
    /// Static class to convert data types between one another.
    [CustomLuaClass]
    public static class ConvertUtils
    {
        /// Converts bytes to hex String
        static public string BytesToHexString(byte[] bytes)
        {
            // Two lowercase hex digits per byte, so { 0x0A, 0xFF } gives "0aff"; the capacity is
            // exact for that reason.
            StringBuilder str = new StringBuilder(bytes.Length * 2);
            for (int i = 0; i < bytes.Length; i++)
            {
                str.AppendFormat("{0:x2}", bytes[i]);
            }

            return str.ToString();
        }

        /// Returns the provided DateTime as string in a readable form.
        static public string ReadableDateTime(DateTime dt)
        {
            // "H" is a 24-hour hour without a leading zero and no date is shown, so 9:05:03 PM
            // prints as "21:05:03" and 9:05:03 AM as "9:05:03".
            return dt.ToString("H:mm:ss");
        }

        /// Returns current DateTime as string in a readable form.
        static public string ReadableDateTime()
        {
            return DateTime.Now.ToString("H:mm:ss");
        }

        /// Returns provided time in the 00:00 format, where the first number
        /// represents minutes, and the second seconds.
        static public string ReadableTime(float seconds)
        {
            // The cast truncates toward zero, so 59.9 seconds shows as "00:59".
            return ReadableTime((int)seconds);
        }

        /// Returns provided time in the 00:00 format if less than 60 mins,
        /// otherwise the plain number of seconds
        static public string ReadableTime(int seconds)
        {
            // Three bands: under a minute, "00:ss"; under an hour, "mm:ss" (e.g. 754 gives
            // "12:34"); from 3600 up, the raw count such as "3600".
            if (seconds < 60)
            {
                return string.Format("00:{0:00}", seconds);
            }
            else if (seconds < 3600)
            {
                return string.Format("{0:00}:{1:00}", seconds / 60, seconds % 60);
            }
            else
            {
                return seconds.ToString();
            }
        }

        /// Returns provided time in a readable short format such as [ 1d, 4h, 23m, 33 ]
        static public string ReadableSeconds(int sec)
        {
            // Only the largest whole unit is kept and the rest is dropped: 59 gives "59", 150
            // gives "2m", 7199 gives "1h", 90000 gives "1d".
            if (sec < 60)
            {
                return string.Format("{0}", sec);
            }
            else if (sec < 3600)
            {
                return string.Format("{0}m", sec / 60);
            }
            else if (sec < 24 * 3600)
            {
                return string.Format("{0}h", sec / 3600);
            }
            else
            {
                return string.Format("{0}d", sec / (24 * 3600));
            }
        }

        /// Returns a progress string (9 %, 100 %, etc) based on the float value in [0 1] range.
        static public string ReadableProgress(float value)
        {
            // Rounds to a whole percent: 0.094 gives "9 %", 1 gives "100 %"; values outside [0, 1]
            // are not clamped.
            return string.Format("{0:0} %", value * 100f);
        }

        /// Convenience function that returns the specified value as a string ending in either B, KB, MB, or GB.
        static public string ReadableBytes(int size)
        {
            // KB uses a right shift by 10, so it is truncated (2047 gives "1 KB"); MB and GB keep
            // one decimal, e.g. 1572864 gives "1.5 MB".
            if (size < 1024) return size + " B";
            if (size < 1048576) return string.Format("{0} KB", size >> 10);
            if (size < 1073741824) return string.Format("{0:0.0} MB", size / 1048576f);
            return string.Format("{0:0.0} GB", size / 1073741824f);
        }

        /// Convenience function that returns the specified value as a string ending in either B, KB, MB, or GB.
        [DoNotToLua]
        static public string ReadableBytes(long size)
        {
            // Same thresholds as the int overload, for sizes past int range; dividing by a float
            // keeps one decimal in MB and GB.
            if (size < 1024L) return size + " B";
            if (size < 1048576L) return string.Format("{0} KB", size >> 10);
            if (size < 1073741824L) return string.Format("{0:0.0} MB", size / 1048576f);
            return string.Format("{0:0.0} GB", size / 1073741824f);
        }

        /// Parses the color from the provided string.
        static public Color Parse(string valStr, Color defVal)
        {
            // Needs at least three comma-separated parts; an unreadable part becomes 1, and a
            // missing alpha is 1, so "0.5,x,0" gives (0.5, 1, 0, 1).
            if (string.IsNullOrEmpty(valStr))
                return defVal;
            string[] strs = valStr.Split(',');
            int count = strs.Length;
            if (count < 3)
                return defVal;
            return new Color(Parse(strs[0], 1f), Parse(strs[1], 1f), Parse(strs[2], 1f), count > 3 ? Parse(strs[3], 1f) : 1f);
        }

        /// Parses the color from the provided string.
        static public Color32 Parse(string valStr, Color32 defVal)
        {
            if (string.IsNullOrEmpty(valStr))
                return defVal;
            string[] strs = valStr.Split(',');
            int count = strs.Length;
            if (count < 3)
            {
                // A single token is read as a base-16 ARGB number and converted by
                // ColorUtils.ARGB; exactly two tokens fall back to defVal.
                if (count == 1)
                {
                    uint v = Convert.ToUInt32(valStr, 16);
                    return ColorUtils.ARGB(v);
                }
                return defVal;
            }
            // Bad colour channels become 0; a missing or bad alpha becomes 255, opaque as in the
            // Color overload.
            return new Color32(Parse(strs[0], (byte)0), Parse(strs[1], (byte)0), Parse(strs[2], (byte)0), strs.Length > 3 ? Parse(strs[3], (byte)255) : (byte)255);
        }

        /// Parses the Vector3 from the provided string.
        static public Vector3 Parse(string valStr, Vector3 defVal)
        {
            // Each unreadable component keeps the matching component of defVal, so "1,x,3" with
            // default (0, 9, 0) gives (1, 9, 3).
            if (string.IsNullOrEmpty(valStr))
                return defVal;
            string[] strs = valStr.Split(',');
            if (strs.Length < 3)
                return defVal;
            return new Vector3(Parse(strs[0], defVal.x), Parse(strs[1], defVal.y), Parse(strs[2], defVal.z));
        }

        /// Parses the Vector2 from the provided string.
        static public Vector2 Parse(string valStr, Vector2 defVal)
        {
            if (string.IsNullOrEmpty(valStr))
                return defVal;
            string[] strs = valStr.Split(',');
            if (strs.Length < 2)
                return defVal;
            // The two-argument Vector3 constructor sets z to 0, and the cast keeps only x and y.
            return (Vector2)new Vector3(Parse(strs[0], defVal.x), Parse(strs[1], defVal.y));
        }

        /// Reads int x and y from the string.
        [DoNotToLua]
        static public void ReadVector2i(string valStr, out int x, out int y)
        {
            // Both outputs must be assigned before returning, so empty or short input sets them to
            // 0 rather than leaving a default to the caller.
            if (string.IsNullOrEmpty(valStr))
            {
                x = y = 0;
                return;
            }
            string[] strs = valStr.Split(',');
            if (strs.Length < 2)
            {
                x = y = 0;
                return;
            }
            x = Parse(strs[0], 0);
            y = Parse(strs[1], 0);
        }

        /// Writes int x and y to a string.
        static public string WriteVector2i(int x, int y)
        {
            // Produces the "x,y" form ReadVector2i reads back.
            return string.Format("{0},{1}", x, y);
        }

        /// Returns the boolean value from the string.
        static public bool Parse(string valStr, bool defVal)
        {
            if (string.IsNullOrEmpty(valStr))
                return defVal;
            // "0" and "1" are checked first because bool.TryParse only accepts "true" or "false"
            // (in any case, surrounding spaces allowed).
            switch (valStr)
            {
                case "0":
                    return false;
                case "1":
                    return true;
                default:
                    bool val;
                    if (bool.TryParse(valStr, out val))
                        return val;
                    return defVal;
            }
        }

        /// Parses the value from the provided string.
        static public int Parse(string valStr, int defVal)
        {
            if (string.IsNullOrEmpty(valStr))
                return defVal;
            int val;
            // A "0x" prefix is tried as hex first: "0x1F" gives 31, and "0xFFFFFFFF" gives -1
            // because HexNumber reads the bits as two's complement; if the hex read fails the
            // whole text is tried as decimal, which also fails for "0x…".
            if (valStr.StartsWith("0x") && int.TryParse(valStr.Substring(2, valStr.Length - 2), System.Globalization.NumberStyles.HexNumber, null, out val))
                return val;
            if (int.TryParse(valStr, out val))
                return val;
            return defVal;
        }

        /// Parses the value from the provided string.
        static public byte Parse(string valStr, byte defVal)
        {
            if (string.IsNullOrEmpty(valStr))
                return defVal;
            byte val;
            // Anything outside 0–255, such as "256" or "-1", fails TryParse and returns defVal.
            if (byte.TryParse(valStr, out val))
                return val;
            return defVal;
        }

        /// Parses the value from the provided string.
        [DoNotToLua]
        static public long Parse(string valStr, long defVal)
        {
            if (string.IsNullOrEmpty(valStr))
                return defVal;
            long val;
            if (long.TryParse(valStr, out val))
                return val;
            return defVal;
        }

        /// Parses the value from the provided string.
        [DoNotToLua]
        static public uint Parse(string valStr, uint defVal)
        {
            if (string.IsNullOrEmpty(valStr))
                return defVal;
            uint val;
            // Same hex-then-decimal order as the int overload, but "0xFFFFFFFF" gives 4294967295
            // and a leading '-' fails.
            if (valStr.StartsWith("0x") && uint.TryParse(valStr.Substring(2, valStr.Length - 2), System.Globalization.NumberStyles.HexNumber, null, out val))
                return val;
            if (uint.TryParse(valStr, out val))
                return val;
            return defVal;
        }

        /// Parses the 16-base hex number
        [DoNotToLua]
        static public uint ParseHex(string valStr, uint defVal)
        {
            if (string.IsNullOrEmpty(valStr))
                return defVal;
            uint val;
            // HexNumber takes plain hex digits with no "0x" prefix: "ff00" gives 65280, "0xff00"
            // gives defVal.
            return uint.TryParse(valStr, System.Globalization.NumberStyles.HexNumber, null, out val) ?
                val : defVal;
        }

        /// Parses the value from the provided string.
        static public float Parse(string valStr, float defVal)
        {
            if (string.IsNullOrEmpty(valStr))
                return defVal;
            float val;
            // TryParse here uses the current culture, so the decimal separator it accepts follows
            // that culture.
            if (float.TryParse(valStr, out val))
                return val;
            return defVal;
        }

        /// Parses the value from the provided string.
        [DoNotToLua]
        static public double Parse(string valStr, double defVal)
        {
            if (string.IsNullOrEmpty(valStr))
                return defVal;
            double val;
            if (double.TryParse(valStr, out val))
                return val;
            return defVal;
        }

        /// ToString 
        static public string ListToString<T>(List<T> list)
        {
            // Elements are joined with ',' and no trailing separator, e.g. {1, 2, 3} gives
            // "1,2,3"; the capacity of five characters per item is only a starting size.
            int cnt = list.Count;
            StringBuilder sb = new StringBuilder(cnt * 5);
            for (int i = 0; i < cnt; i++)
            {
                sb.Append(list[i]);
                if (i != cnt - 1)
                    sb.Append(",");
            }
            return sb.ToString();
        }

        /// ToString 
        static public string ListToString<T>(T[] list)
        {
            // Same joining as the List overload, for arrays.
            int cnt = list.Length;
            StringBuilder sb = new StringBuilder(cnt * 5);
            for (int i = 0; i < cnt; i++)
            {
                sb.Append(list[i]);
                if (i != cnt - 1)
                    sb.Append(",");
            }
            return sb.ToString();
        }

        /// Parse
        static public List<int> ParseIntList(string s)
        {
            // Always returns a list, empty for null or empty input; each piece goes through
            // Parse(string, int), so "1,,0x10" gives {1, 0, 16}.
            List<int> r = new List<int>();
            if (!string.IsNullOrEmpty(s))
            {
                string[] ss = s.Split(',');
                for (int i = 0; i < ss.Length; i++)
                {
                    r.Add(Parse(ss[i], 0));
                }
            }

            return r;
        }

        /// To String
        static public string ArrayToString<T>(T[] list)
        {
            // Null input yields an empty string rather than null.
            if (list == null)
                return string.Empty;
            int len = list.Length;
            StringBuilder sb = new StringBuilder(len * 5);
            for (int i = 0; i < len; i++)
            {
                sb.Append(list[i]);
                if (i != len - 1)
                    sb.Append(",");
            }
            return sb.ToString();
        }

        /// Parse
        static public int[] ParseIntArray(string s)
        {
            // Unlike ParseIntList this returns null for null or empty input; unreadable pieces
            // become 0.
            if (!string.IsNullOrEmpty(s))
            {
                string[] ss = s.Split(',');
                int ln = ss.Length;
                int[] array = new int[ln];
                for (int i = 0; i < ln; i++)
                {
                    array[i] = Parse(ss[i], 0);
                }
                return array;
            }

            return null;
        }

        /// Parses the Dictionary from the provided string
        static public Dictionary<int, int> StringToDict(string value)
        {
            // Reads "key|value" pairs separated by ','. Pairs without exactly one '|' are skipped
            // and the first occurrence of a key wins, so "1|10,bad,2|20,1|30" gives {1:10, 2:20}.
            // Null or empty input returns null, while text with no valid pair returns an empty
            // dictionary.
            if (!string.IsNullOrEmpty(value))
            {
                var ret = new Dictionary<int, int>();
                var pairs = value.Split(',');
                for (int i = 0, len = pairs.Length; i < len; ++i)
                {
                    var sp = pairs[i].Split('|');
                    if (sp.Length != 2)
                        continue;
                    var k = Parse(sp[0], 0);
                    var v = Parse(sp[1], 0);
                    if (!ret.ContainsKey(k))
                        ret.Add(k, v);
                }

                return ret;
            }
            return null;
        }

        /// To String , 0 as null
        [DoNotToLua]
        static public string ArrayToStringDefault(int[] list)
        {
            if (list == null)
                return string.Empty;

            int len = list.Length;
            StringBuilder sb = new StringBuilder(len * 5);
            for (int i = 0; i < len; i++)
            {
                var v = list[i];
                // Zeros are left out entirely. The separator check tests the index, not the last
                // non-zero item, so {0, 1, 0} gives "1," and {1, 0, 2} gives "1,2".
                if (v != 0)
                {
                    sb.Append(v);
                    if (i != len - 1)
                        sb.Append(",");
                }
            }
            return sb.ToString();
        }

        /// Parse , 0 as null
        [DoNotToLua]
        static public int[] StringToIntArrayDefault(string s)
        {
            if (!string.IsNullOrEmpty(s))
            {
                string[] ss = s.Split(',');
                int ln = ss.Length;
                int[] array = new int[ln];
                int k = 0;
                for (int i = 0; i < ln; i++)
                {
                    var t = ss[i];
                    // Zero and unreadable pieces, including the empty piece after a trailing
                    // comma, are dropped; "1,,0,x,5" gives {1, 5}.
                    if (t != "0")
                    {
                        var v = Parse(t, 0);
                        if (v != 0)
                            array[k++] = v;
                    }
                }

                // An input with no non-zero values gives null instead of an empty array.
                if (k == 0)
                    return null;

                // The array was sized for every piece; trimming to k leaves only the kept values.
                Array.Resize(ref array, k);
                return array;
            }

            return null;
        }

        /// Parse
        static public string[] ParseStringArray(string values)
        {
            return values.Split(',');
        }

        /// To String
        static public string ArrayToString(string[] values)
        {
            if (values == null)
                return string.Empty;

            // Same joining as ArrayToString<T>, specialised for strings; null elements add
            // nothing.
            StringBuilder sb = new StringBuilder(values.Length * 5);
            for (int i = 0; i < values.Length; i++)
            {
                sb.Append(values[i]);
                if (i < values.Length - 1)
                    sb.Append(',');
            }
            return sb.ToString();
        }

        /// convert color32 to int use ARGB
        static public string ColorToString(Color32 c)
        {
            // ColorUtils.ARGB turns the colour into a uint, written here in decimal; StringToColor
            // reads it back.
            return ColorUtils.ARGB(c).ToString();
        }

        /// int use ARGB convert to color32
        static public Color32 StringToColor(string color)
        {
            // Parse(string, uint) also accepts a "0x" prefix; unreadable text becomes 0 before
            // conversion.
            return ColorUtils.ARGB(Parse(color, (uint)0));
        }

        /// 16 base string convert color32 to ARGB 
        static public string ColorToHexString(Color32 c)
        {
            uint num = ColorUtils.ARGB(c);
            // Lowercase hex without leading zeros, which HexStringToColor reads back through
            // ParseHex.
            return num.ToString("x");
        }

        /// 16 base String convert to color32 use to ARGB
        static public Color32 HexStringToColor(string color)
        {
            return ColorUtils.ARGB(ParseHex(color, 0u));
        }

        /// convert vector2 to string
        static public string Vector2ToString(Vector2 v2)
        {
            // Written with the default float formatting, which follows the current culture.
            return string.Format("{0},{1}", v2.x, v2.y);
        }

        /// convert string to vector2
        static public Vector2 StringToVector2(string v2)
        {
            return StringToVector2(v2, Vector2.zero);
        }

        /// convert string to vector2
        static public Vector2 StringToVector2(string v2, Vector2 defaultValue)
        {
            // Unlike Parse(string, Vector2), an unreadable component becomes 0, not the matching
            // default component; the default is used only for empty or too-short input.
            if (string.IsNullOrEmpty(v2))
                return defaultValue;
            string[] v2s = v2.Split(',');
            if (v2s.Length < 2)
                return defaultValue;
            return new Vector2(Parse(v2s[0], 0f), Parse(v2s[1], 0f));
        }

        /// convert vector3 to string
        static public string Vector3ToString(Vector3 v3)
        {
            // "x,y,z" layout read back by StringToVector3 and Parse(string, Vector3).
            return string.Format("{0},{1},{2}", v3.x, v3.y, v3.z);
        }

        /// convert string to vector3
        static public Vector3 StringToVector3(string v3)
        {
            // Empty or short input and each unreadable component give 0.
            if (string.IsNullOrEmpty(v3))
                return Vector3.zero;

            string[] vec = v3.Split(',');
            if (vec.Length < 3)
                return Vector3.zero;

            return new Vector3(Parse(vec[0], 0f), Parse(vec[1], 0f), Parse(vec[2], 0f));
        }

        /// convert string to vector3
        static public Vector3 StringToVector3(string v3, Vector3 defVal)
        {
            if (string.IsNullOrEmpty(v3))
                return defVal;
            string[] vec = v3.Split(',');
            if (vec.Length < 3)
                return defVal;

            // defaultValue only covers empty or short input; bad components still become 0.
            return new Vector3(Parse(vec[0], 0f), Parse(vec[1], 0f), Parse(vec[2], 0f));
        }

        /// convert string to euler quaternion
        static public Quaternion EulerStringToQuaternion(string q)
        {
            if (string.IsNullOrEmpty(q))
                return Quaternion.identity;
            string[] vec = q.Split(',');
            if (vec.Length < 3)
            {
                return Quaternion.identity;
            }
            // Quaternion.Euler takes angles in degrees in x, y, z order.
            return Quaternion.Euler(Parse(vec[0], 0f), Parse(vec[1], 0f), Parse(vec[2], 0f));
        }

        /// convert euler quaternion to string
        static public string QuaternionToEulerString(Quaternion q)
        {
            // eulerAngles reports each angle in the 0–360 range, so a round trip through
            // EulerStringToQuaternion gives the same rotation but not always the same numbers
            // (e.g. -90 comes back as 270).
            var t = q.eulerAngles;
            return string.Format("{0},{1},{2}", t.x, t.y, t.z);
        }

        /// convert string to quaternion
        static public Quaternion StringToQuaternion(string q)
        {
            if (string.IsNullOrEmpty(q))
                return Quaternion.identity;
            string[] vec = q.Split(',');
            if (vec.Length < 4)
            {
                return Quaternion.identity;
            }
            // Components are read in x, y, z, w order and are not normalised.
            return new Quaternion(Parse(vec[0], 0f), Parse(vec[1], 0f), Parse(vec[2], 0f), Parse(vec[3], 0f));
        }

        /// convert quaternion to string
        static public string QuaternionToString(Quaternion q)
        {
            return string.Format("{0},{1},{2},{3}", q.x, q.y, q.z, q.w);
        }

        /// convert array to list
        static public List<T> ArrayToList<T>(T[] a)
        {
            // A new list copies the array; null stays null.
            return a != null ? new List<T>(a) : null;
        }

        /// convert array to list
        static public List<T> ArrayToList<T>(List<T> list, T[] a)
        {
            if (list == null)
            {
                return a != null ? new List<T>(a) : null;
            }
            // Appends into the caller's list and returns that same instance.
            list.AddRange(a);
            return list;
        }

        /// Returns the value of the specified entry from the dictionary.
        static public T GetValue<T>(Dictionary<string, T> map, string name)
        {
            T val;
            // A missing key returns default(T), e.g. null for reference types or 0 for numbers.
            return map.TryGetValue(name, out val) ? val : default(T);
        }

        /// Returns the value of the specified entry from the dictionary.
        static public T GetValue<T>(Dictionary<string, T> map, string name, T defaultValue)
        {
            T val;
            return map.TryGetValue(name, out val) ? val : defaultValue;
        }

        static public string EscapeURL(string text)
        {
            return UnityEngine.WWW.EscapeURL(text);
        }

        static public string UnEscapeURL(string text)
        {
            return UnityEngine.WWW.UnEscapeURL(text);
        }

        /// <summary>
        /// Delegates to StringUtils.GetDigitString.
        /// </summary>
        static public string GetDigitString(int i)
        {
            return StringUtils.GetDigitString(i);
        }

        /// Bit-wise OR, used in the particle system.
        static public int bor(int a, int b)
        {
            return a | b;
        }

        /// Set bit at specified position.
        /// The position is the bit index from 0 (LSB) to 31 (MSB).
        static public int sbor(int a, int b)
        {
            // sbor(0, 3) gives 8 and sbor(5, 1) gives 7; C# uses only the low five bits of the
            // shift count, so b = 33 acts like 1.
            return a | (1 << b);
        }

        /// <summary>
        /// Dumps the whole array under the title "data:".
        /// </summary>
        static public string Dump(byte[] data)
        {
            return Dump("data:", data, data.Length);
        }

        /// <summary>
        /// Title line, then each byte as two hex digits followed by a space, with a line break
        /// after every 16; len caps how many bytes are shown.
        /// </summary>
        static public string Dump(string title, byte[] data, int len)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(title);
            sb.AppendLine();
            for (int i = 0, c = Mathf.Min(data.Length, len); i < c; i++)
            {
                sb.AppendFormat("{0:x2} ", data[i]);
                if ((i + 1) % 16 == 0)
                {
                    sb.AppendLine();
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// "x2" sets a minimum of two digits, so values above 0xFF print in full, e.g. 0x1234 as
        /// "1234"; null data prints "null" under the title.
        /// </summary>
        [DoNotToLua]
        static public string Dump(string title, ushort[] data)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(title);
            sb.AppendLine();
            if (data != null)
            {
                for (int i = 0, c = data.Length; i < c; i++)
                {
                    sb.AppendFormat("{0:x2} ", data[i]);
                    if ((i + 1) % 16 == 0)
                    {
                        sb.AppendLine();
                    }
                }
            }
            else
            {
                sb.Append("null");
            }
            return sb.ToString();
        }

        /// <summary>
        /// Same per-value format as the titled overload, but on one line with no title and no
        /// breaks.
        /// </summary>
        [DoNotToLua]
        static public string Dump(ushort[] data)
        {
            StringBuilder sb = new StringBuilder();
            if (data != null)
            {
                for (int i = 0, c = data.Length; i < c; i++)
                {
                    sb.AppendFormat("{0:x2} ", data[i]);
                }
            }
            else
            {
                sb.Append("null");
            }
            return sb.ToString();
        }

        /// <summary>
        /// Unboxing needs the exact boxed type, so only boxed ushort and byte are converted;
        /// anything else, such as a boxed int, returns 0.
        /// </summary>
        [DoNotToLua]
        static public UInt16 ObjectToUInt16(object obj)
        {
            if (obj != null)
            {
                var type = obj.GetType();
                if (type == typeof(ushort))
                {
                    return (ushort)obj;
                }
                else if (type == typeof(byte))
                {
                    return (byte)obj;
                }
            }

            return 0;
        }
    }
}
