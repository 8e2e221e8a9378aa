/*
 * Utilities.cs - Utility functions
 */
using System;

namespace Utilities
{
    public static class Extensions
    {
        //----< write a title underlined, and overlined too when asked >-------

        public static void Title(this string aString, char underline = '-', bool overline = false)
        {
            string text = aString.TrimStart('\n');
            // The rule is two wider than the text so that it also covers the two-space indent:
            // "Abc" gets five characters.
            string line = "\n " + new string(underline, text.Length + 2);
            Console.Write(aString.Substring(0, aString.Length - text.Length));  // leading new lines
            if (overline)
                Console.Write(line);
            Console.Write("\n  {0}{1}", text, line);
        }
    }
}
