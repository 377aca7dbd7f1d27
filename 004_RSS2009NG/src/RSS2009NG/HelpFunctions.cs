using System;
using System.Text.RegularExpressions;
using System.Security.Cryptography;
using BELVOVEX.NET.RPC;

namespace RSS2009NG
{
    class HelpFunctions
    {
        #region variables

        /// <summary>
        /// Each entry pairs by index with the entity in code, so both arrays must keep the same
        /// length and order.
        /// </summary>
        private static string[] symbols = { "¡", "«", "»", "‹", "›", "‚", "„", "“", "”", "‘", "’", "¢", "£", "¥", "€", "¤", "ƒ", ">", "<", "÷", "°", "¬", "±", "µ", "&", "®", "©", "™", "•", "·", "§", "–", "—", "†", "‡", "◊", "↑", "↓", "←", "→", "↔", "¿", " " }; //last symbol is white space

        private static string[] code = { "&iexcl;", "&laquo;", "&raquo;", "&lsaquo;", "&rsaquo;", "&sbquo;", "&bdquo;", "&ldquo;", "&rdquo;", "&lsquo;", "&rsquo;", "&cent;", "&pound;", "&yen;", "&euro;",   
                                         "&curren;", "&fnof;", "&gt;", "&lt;", "&divide;", "&deg;", "&not;", "&plusmn;", "&micro;", "&amp;", "&reg;", "&copy;", "&trade;", "&bull;", "&middot;", "&sect;", 
                                         "&ndash;", "&mdash;", "&dagger;", "&Dagger;", "&loz;", "&uarr;", "&darr;", "&larr;", "&rarr;", "&harr;", "&iquest;", "&nbsp;" };   

        private static Regex s_MainCharsetRegex = new Regex(@"charset=((\w+)-?([0-9]+)?(-[0-9])?)(.*?)", RegexOptions.IgnoreCase | RegexOptions.Multiline);
        private static Regex s_UrlRegex = new Regex(@"http(s)?://([\w-]+\.)+[\w-]+(/[\w- ./?%&=]*)?", RegexOptions.IgnoreCase | RegexOptions.Multiline);
        #endregion variables        

        public static string ChangeAccentsLettersToSymbols(string text)
        {
            // Replacement runs in array order, so "&amp;" becomes "&" only after the entities
            // before it. For example "&amp;lt;" gives "&lt;" rather than "<". Moving "&amp;"
            // earlier would change that result.
            for (int i = 0; i < code.Length; i++)
            {
                // Matching is case-sensitive, so "&Dagger;" and "&dagger;" map to different
                // symbols, while "&GT;" stays unchanged. A null text throws.
                text = text.Replace(code[i], symbols[i]);
            }

            return text;
        }

        /// <summary>
        /// IsMatch looks for a matching substring, so text around a valid address still passes. The
        /// scheme must be http or https with at least one dot in the host.
        /// </summary>
        public static bool CheckIfUrlCorrect(string url)
        {
            return s_UrlRegex.IsMatch(url);
        }       
    }
}
