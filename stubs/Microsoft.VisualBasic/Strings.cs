// Stand-in for Microsoft.VisualBasic under Mono: the string functions that FFWebService calls.
using System;
using System.Text.RegularExpressions;

namespace Microsoft.VisualBasic
{
    public enum CompareMethod
    {
        Binary = 0,
        Text = 1
    }

    public static class Strings
    {
        public static string UCase(string Value)
        {
            return Value == null ? "" : Value.ToUpper();
        }

        public static string Trim(string str)
        {
            // Visual Basic's Trim also strips the full-width space U+3000, but this stub strips
            // only the ASCII space.
            return str == null ? "" : str.Trim(' ');
        }

        // 1-based position of String2 in String1, 0 when it is not there.
        public static int InStr(string String1, string String2, CompareMethod Compare)
        {
            if (string.IsNullOrEmpty(String1)) return 0;
            if (string.IsNullOrEmpty(String2)) return 1;
            return String1.IndexOf(String2, Compare == CompareMethod.Text ? StringComparison.CurrentCultureIgnoreCase : StringComparison.Ordinal) + 1;
        }

        public static string Left(string str, int Length)
        {
            if (Length < 0) throw new ArgumentException("Length must be at least 0.", "Length");
            if (str == null) return "";
            return Length >= str.Length ? str : str.Substring(0, Length);
        }

        public static string[] Split(string Expression, string Delimiter, int Limit, CompareMethod Compare)
        {
            if (string.IsNullOrEmpty(Expression)) return new string[] { "" };
            if (string.IsNullOrEmpty(Delimiter)) return new string[] { Expression };
            RegexOptions options = Compare == CompareMethod.Text ? RegexOptions.IgnoreCase : RegexOptions.None;
            return new Regex(Regex.Escape(Delimiter), options).Split(Expression, Limit < 0 ? 0 : Limit);
        }
    }
}
