// Stand-in for Microsoft.VisualBasic under Mono: the conversions that FFWebService calls.
using System;

namespace Microsoft.VisualBasic.CompilerServices
{
    public static class Conversions
    {
        public static int ToInteger(string Value)
        {
            // Unlike Visual Basic, which gives 0 for a null string, this throws.
            return checked((int)Math.Round(double.Parse(Value)));
        }

        public static string ToString(object Value)
        {
            return Convert.ToString(Value);
        }

        public static string ToString(long Value)
        {
            return Value.ToString();
        }
    }
}
