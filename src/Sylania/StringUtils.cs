/*
 * Provides text helpers that draw StringBuilder instances from a shared static pool: GetBuilder
 * takes one, and ReturnValue or Free clears it and puts it back, so Combine, Format, AsString and
 * Replace reuse buffers. Small non-negative integers come from a string table built once. Replace
 * and ReplaceEx expand brace blocks recursively, using one pooled builder per nesting level. Other
 * helpers pick sign prefixes, parse with a default and map characters by code range.
 */
using System;
using System.Collections.Generic;
using System.Text;
using SLua;


namespace Sylania
{
    /// <summary>
    /// string utilities
    /// </summary>
    public static class StringUtils
    {
        /// <summary>
        /// the threshold of DigitsStr
        /// </summary>
        public const int DigitsStrMax = 100;


        /// <summary>
        /// Idle builders, taken from the front and returned to the back; a builder must not be used
        /// after it is returned, since the next GetBuilder can hand it out again.
        /// </summary>
        static LinkedList<StringBuilder> _sbs;
        /// <summary>
        /// Strings for 0 through DigitsStrMax - 1, built once by the static constructor.
        /// </summary>
        static string[] _digits;
        static StringUtils()
        {
            _sbs = new LinkedList<StringBuilder>();

            _digits = new string[DigitsStrMax];
            for (int i = 0; i < DigitsStrMax; ++i)
                _digits[i] = i.ToString();
        }
        /// <summary>
        /// convert integer to string with digit from cache.
        /// </summary>
        public static string GetDigitString(int val)
        {
            // Example: 42 returns the cached string; 100 or -5 fall outside the table and allocate
            // through ToString.
            return val >= 0 && val < DigitsStrMax ? _digits[val] : val.ToString();
        }
        /// <summary>
        /// get chinese spell
        /// </summary>
        public static string GetChineseSpell(string strText)
        {
            // A null argument throws here; each character is mapped on its own, and characters
            // that _GetCharSpell does not map pass through unchanged.
            int len = strText.Length;
            string myStr = string.Empty;
            for (int i = 0; i < len; i++)
            {
                myStr += _GetCharSpell(strText.Substring(i, 1));
            }
            return myStr;
        }

        static string _GetCharSpell(string cnChar)
        {
            // Encoded with the platform default encoding; a single-byte result is returned as is,
            // and for longer results only the first two bytes count.
            byte[] arr = Encoding.Default.GetBytes(cnChar);
            if (arr.Length > 1)
            {
                int area = arr[0];
                int pos = arr[1];
                // First byte high, second low: bytes 180 and 10 give 180 * 256 + 10 = 46090.
                int code = (area << 8) + pos;
                int[] areacode = { 45217, 45253, 45761, 46318, 46826, 47010, 47297, 47614,
		                           48119, 48119, 49062, 49324, 49896, 50371, 50614, 50622,
		                           50906, 51387, 51446, 52218, 52698, 52698, 52698, 52980,
		                           53689, 54481 };
                // Index i covers codes from areacode[i] up to, but not including, the next entry,
                // or 55290 for the last; 46090 lies in 45761..46318, so i is 2. Equal neighbouring
                // entries leave an empty range that is never chosen.
                for (int i = 0; i < 26; i++)
                {
                    int max = 55290;
                    if (i != 25)
                        max = areacode[i + 1];
                    if (areacode[i] <= code && code < max)
                    {
                        byte[] result = new byte[1];
                        // Returns a one-byte string of value 65 + i in the default encoding; a
                        // code in no range falls through and returns the input character.
                        result[0] = (byte)(65 + i);
                        return Encoding.Default.GetString(result);
                    }
                }
                return cnChar;
            }
            else
                return cnChar;
        }

        /// <summary>
        /// GetSignVars
        /// </summary>
        /// <param name="val">值</param>
        /// <param name="expr">表达式</param>
        /// <returns>输出字符串</returns>
        public static string GetSignVars(int val, string expr)
        {
            // Two parts give prefixes for zero-or-above and for negatives; three give prefixes for
            // positive, zero and negative. Negatives are printed without their minus sign.
            var signArr = expr.Split('/');
            if(signArr.Length == 2)
            {
                // Example: "+/-" gives "+5" for 5 and "-3" for -3; "up/even/down" gives "even0"
                // for 0.
                if (val >= 0)
                    return signArr[0] + val;
                else
                    return signArr[1] + (-val);
            }
            else if(signArr.Length == 3)
            {
                if (val > 0)
                    return signArr[0] + val;
                else if (val == 0)
                    return signArr[1] + val;
                else
                    return signArr[2] + (-val);
            }
            // Any other part count, such as an expression with no '/', returns the expression
            // inside an error marker instead of throwing.
            return Combine("(EXPR_ERROR:", expr, ")");
        }

        /// <summary>
        /// replace substring
        /// </summary>
        public static string Replace(string text, Func<string, string> handler)
        {
            // Expands each {...} block through handler: with a handler mapping "x" to "1", "a{x}b"
            // gives "a1b".
            int expr_0 = 0, expr_1 = 0;
            var builder = GetBuilder();
            _ReplaceEx(text, 0, text.Length, ref expr_0, ref expr_1, builder, handler, null);
            return ReturnValue(builder);
        }

        /// <summary>
        /// replace substring with expr
        /// </summary>
        public static string ReplaceEx(string text, Func<string, string> handler, Func<string, bool> expr)
        {
            // Also handles {cond?yes:no}: expr judges cond, and the kept part is appended without
            // going through handler.
            int expr_0 = 0, expr_1 = 0;
            var builder = GetBuilder();
            _ReplaceEx(text, 0, text.Length, ref expr_0, ref expr_1, builder, handler, expr);
            return ReturnValue(builder);
        }

        /// <summary>
        /// Copies text from index into builder until a '}' or length and returns the index where it
        /// stopped; expr_0 and expr_1 receive the builder positions of the last '?' and ':' at this
        /// level.
        /// </summary>
        static int _ReplaceEx(string text, int index, int length, ref int expr_0, ref int expr_1, StringBuilder builder, Func<string, string> handler, Func<string, bool> expr)
        {
            for (; index < length;++index)
            {
                var c = text[index];
                switch(c)
                {
                    case '{':
                        {
                            var target = GetBuilder();
                            // Each level writes into its own pooled builder, and its markers start
                            // at -1 so a block lacking '?' or ':' can be recognized.
                            int sub_expr_0 = -1, sub_expr_1 = -1;
                            // The returned index is the closing '}', which the loop's ++index
                            // steps past; nested blocks are expanded before the enclosing block is
                            // judged.
                            index = _ReplaceEx(text, index + 1, length, ref sub_expr_0, ref sub_expr_1, target, handler, expr);
                            var str = ReturnValue(target);
                            if (sub_expr_0 != -1)
                            {
                                // Trace for "{a?b:c}": str is "a?b:c" with markers 1 and 3, so t1
                                // is "a"; a true expr keeps Substring(2, 1) = "b", and a false one
                                // keeps Substring(4) = "c".
                                string t1 = str.Substring(0, sub_expr_0);
                                // A null expr counts as false, so Replace sends blocks containing
                                // '?' down the false branch and never to handler.
                                if (expr != null && expr(t1))
                                {
                                    if (sub_expr_1 != -1)
                                    {
                                        string t2 = str.Substring(sub_expr_0 + 1, sub_expr_1 - sub_expr_0 - 1);
                                        builder.Append(t2);
                                    }
                                    else
                                    {
                                        // Without ':', all the text after '?' is the true part,
                                        // and a false condition appends nothing.
                                        string t2 = str.Substring(sub_expr_0 + 1);
                                        builder.Append(t2);
                                    }
                                }
                                else if (sub_expr_1 != -1)
                                {
                                    string t2 = str.Substring(sub_expr_1 + 1);
                                    builder.Append(t2);
                                }
                            }
                            else
                            {
                                // Blocks without '?' reach handler, including any ':' in their
                                // text.
                                builder.Append(handler(str));
                            }
                        }
                        break;
                    case '?':
                        // Positions are taken in builder after nested blocks are expanded, and the
                        // mark characters are kept so the caller's offsets step over them.
                        expr_0 = builder.Length;
                        builder.Append(c);
                        break;
                    case ':':
                        expr_1 = builder.Length;
                        builder.Append(c);
                        break;
                    case '}':
                        // At the top level a '}' also ends the scan, so text after an unmatched
                        // closing brace is not copied.
                        return index;
                    default:
                        builder.Append(c);
                        break;
                }
            }

            // Reaching length without a '}' returns length, so an unclosed block's text is still
            // handed back to the caller.
            return index;
        }

        /// <summary>
        /// format 
        /// </summary>
        public static string AsString<T>(string fmt, T value)
        {
            var sb = GetBuilder();
            sb.AppendFormat(fmt, value);
            return ReturnValue(sb);
        }

        /// <summary>
        /// format 
        /// </summary>
        public static string AsString<T>(T value)
        {
            var sb = GetBuilder();
            sb.Append(value);
            return ReturnValue(sb);
        }

        /// <summary>
        /// parse value
        /// </summary>
        /// <returns>parsed value or defVal if failed</returns>
        public static float Parse(string val, float defVal)
        {
            float rtv;
            // Null or unparsable text returns defVal; parsing follows the current culture.
            return float.TryParse(val, out rtv) ? rtv : defVal;
        }
        /// <summary>
        /// parse value
        /// </summary>
        /// <returns>parsed value or defVal if failed</returns>
        public static int Parse(string val, int defVal)
        {
            int rtv;
            // Example: "12" gives 12, while "12.5", "abc" or a number above int.MaxValue gives
            // defVal.
            return int.TryParse(val, out rtv) ? rtv : defVal;
        }
        /// <summary>
        /// parse value
        /// </summary>
        /// <returns>parsed value or defVal if failed</returns>
        public static double Parse(string val, double defVal)
        {
            double rtv;
            return double.TryParse(val, out rtv) ? rtv : defVal;
        }
        /// <summary>
        /// parse value
        /// </summary>
        /// <returns>parsed value or defVal if failed</returns>
        public static short Parse(string val, short defVal)
        {
            short rtv;
            return short.TryParse(val, out rtv) ? rtv : defVal;
        }
        /// <summary>
        /// parse value
        /// </summary>
        /// <returns>parsed value or defVal if failed</returns>
        public static long Parse(string val, long defVal)
        {
            long rtv;
            return long.TryParse(val, out rtv) ? rtv : defVal;
        }

        /// <summary>
        /// get array item
        /// </summary>
        /// <returns>array[index] or 0 if failed</returns>
        public static int GetArrayItem(int[] obj, int index)
        {
            // A null array or an index outside 0..Length-1 gives 0, the same as a stored 0.
            return obj != null && index >= 0 && index < obj.Length ? obj[index] : 0;
        }
        /// <summary>
        /// Combine
        /// </summary>
        public static string Combine<T1, T2>(T1 a1, T2 a2)
        {
            var builder = GetBuilder();
            builder.Append(a1);
            builder.Append(a2);
            return ReturnValue(builder);
        }
        /// <summary>
        /// Combine
        /// </summary>
        public static string Combine<T1, T2, T3>(T1 a1, T2 a2, T3 a3)
        {
            var builder = GetBuilder();
            builder.Append(a1);
            builder.Append(a2);
            builder.Append(a3);
            return ReturnValue(builder);
        }
        /// <summary>
        /// Combine
        /// </summary>
        public static string Combine<T1, T2, T3, T4>(T1 a1, T2 a2, T3 a3, T4 a4)
        {
            var builder = GetBuilder();
            builder.Append(a1);
            builder.Append(a2);
            builder.Append(a3);
            builder.Append(a4);
            return ReturnValue(builder);
        }

        /// <summary>
        /// get common StringBuilder
        /// </summary>
        public static StringBuilder GetBuilder()
        {
            // Makes a new builder only when the pool is empty; the caller owns it until passing it
            // to ReturnValue or Free.
            var node = _sbs.First;
            if(node == null)
            {
                return new StringBuilder();
            }
            _sbs.Remove(node);
            return node.Value;
        }

        /// <summary>
        /// free StringBuilder
        /// </summary>
        public static void Free(StringBuilder sb)
        {
            sb.Length = 0;
            _sbs.AddLast(sb);
        }
        /// <summary>
        /// converts the numeric value of a specified object to its equivalent string representation using the specified format. 
        /// </summary>
        public static string Format(string fmt, object value1)
        {
            var sb = GetBuilder();
            sb.AppendFormat(fmt, value1);
            return ReturnValue(sb);
        }

        /// <summary>
        /// Formats the value of an object using the specified format and language-specific formatting information.
        /// </summary>
        public static string Format(string fmt, object value1, object value2)
        {
            var sb = GetBuilder();
            sb.AppendFormat(fmt, value1, value2);
            return ReturnValue(sb);
        }

        /// <summary>
        /// Formats the value of an object using the specified format and language-specific formatting information.
        /// </summary>
        public static string Format(string fmt, object value1, object value2, object value3)
        {
            var sb = GetBuilder();
            sb.AppendFormat(fmt, value1, value2, value3);
            return ReturnValue(sb);
        }

        /// <summary>
        /// Formats the value of a specified object using the specified format and language-specific formatting information.
        /// </summary>
        public static string Format(string fmt, params object[] values)
        {
            var sb = GetBuilder();
            sb.AppendFormat(fmt, values);
            return ReturnValue(sb);
        }

        /// <summary>
        /// return value, and recycle StringBuilder
        /// </summary>
        public static string ReturnValue(StringBuilder sb)
        {
            // The string is taken before the builder is cleared and pooled, so the returned value
            // stays intact when the builder is reused.
            var rtv = sb.ToString();
            sb.Length = 0;
            _sbs.AddLast(sb);
            return rtv;
        }

        /// <summary>
        /// append or ignore
        /// </summary>
        /// <param name="val">value</param>
        /// <param name="suffix">suffix</param>
        public static string Append(string val, string suffix)
        {
            // Example: ("a.txt", ".txt") returns the input, and ("a", ".txt") returns "a.txt"; a
            // null val throws.
            return val.EndsWith(suffix) ? val : Combine(val, suffix);
        }

        /// <summary>
        /// strip utf-8 BOM text if exist.
        /// </summary>
        public static string StripBOM(string text)
        {
            // Removes one leading character only when it equals the byte order mark; null and
            // empty text come back as given.
            return string.IsNullOrEmpty(text) || text[0] != 65279 ? text : text.Substring(1);
        }

        /// <summary>
        /// cleanup string utilities
        /// </summary>
        public static void Cleanup()
        {
            _sbs.Clear();
        }
    }
}
