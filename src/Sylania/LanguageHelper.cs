/*
 * Maps the device's system language to a two-letter code by looking up the name of Unity's
 * SystemLanguage value in a fixed table, with "en" as the fallback.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Sylania
{
    public static class LanguageHelper
    {
        /// <summary>
        /// Keys must match the SystemLanguage enum names exactly as ToString prints them; several
        /// keys can share a code, so ChineseSimplified, ChineseTraditional and Chinese all give
        /// "zh".
        /// </summary>
        private static readonly Dictionary<string, string> ms_Codes = new Dictionary<string, string>
        {
            {"Afrikaans", "af"}, {"Arabic", "ar"}, {"Basque", "eu"}, {"Belarusian", "be"}, {"Bulgarian", "bg"},
            {"Catalan", "ca"}, {"Chinese", "zh"}, {"ChineseSimplified", "zh"}, {"ChineseTraditional", "zh"},
            {"Czech", "cs"}, {"Danish", "da"}, {"Dutch", "nl"}, {"English", "en"}, {"Estonian", "et"},
            {"Faroese", "fo"}, {"Finnish", "fi"}, {"French", "fr"}, {"German", "de"}, {"Greek", "el"},
            {"Hebrew", "he"}, {"Hungarian", "hu"}, {"Icelandic", "is"}, {"Indonesian", "id"}, {"Italian", "it"},
            {"Japanese", "ja"}, {"Korean", "ko"}, {"Latvian", "lv"}, {"Lithuanian", "lt"}, {"Norwegian", "no"},
            {"Polish", "pl"}, {"Portuguese", "pt"}, {"Romanian", "ro"}, {"Russian", "ru"}, {"SerboCroatian", "sh"},
            {"Slovak", "sk"}, {"Slovenian", "sl"}, {"Spanish", "es"}, {"Swedish", "sv"}, {"Thai", "th"},
            {"Turkish", "tr"}, {"Ukrainian", "uk"}, {"Vietnamese", "vi"},
        };

        /// <summary>
        /// The ISO 639-1 code of Application.systemLanguage, e.g. "zh" or "en"; "en" when unknown.
        /// </summary>
        public static string Get2LetterISOCodeFromSystemLanguage()
        {
            string code;
            // The lookup is case-sensitive on the enum name, so SystemLanguage.Unknown, or any
            // name not listed here, falls through to the default.
            return ms_Codes.TryGetValue(Application.systemLanguage.ToString(), out code) ? code : "en";
        }
    }
}
