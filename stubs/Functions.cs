// Stand-in for Crestron's control-system runtime (Crestron.Logos.SplusLibrary): SIMPL+'s string functions that EvdaRel.cs calls, with 1-based positions.
using System;
using Crestron.Logos.SplusObjects;

namespace Crestron.Logos.SplusLibrary
{
    public static class Functions
    {
        public static bool TestForTrue(int value) => value != 0;
        public static bool TestForTrue(bool value) => value;
        public static int BoolToInt(bool value) => value ? 1 : 0;

        public static int Find(CrestronString match, CrestronString source) => Find(match, source, 1);

        public static int Find(CrestronString match, CrestronString source, int start)
        {
            string text = source.ToString();
            if (start > text.Length) return 0;
            return text.IndexOf(match.ToString(), Math.Max(start, 1) - 1, StringComparison.Ordinal) + 1;
        }

        public static int Length(CrestronString source) => source.ToString().Length;

        public static CrestronString Mid(CrestronString source, int start, int count)
        {
            string text = source.ToString();
            int from = Math.Clamp(start - 1, 0, text.Length);
            return text.Substring(from, Math.Clamp(count, 0, text.Length - from));
        }

        public static int Atoi(CrestronString source)
        {
            int value = 0;
            bool inDigits = false;
            foreach (char c in source.ToString())
            {
                if (char.IsAsciiDigit(c)) { value = value * 10 + (c - '0'); inDigits = true; }
                else if (inDigits) break;
            }
            return value;
        }

        /// <summary>Takes from the buffer its text up to and including the first delimiter; "" and the buffer kept where there is none.</summary>
        public static CrestronString Gather(CrestronString delimiter, CrestronString buffer)
        {
            string text = buffer.ToString();
            int end = text.IndexOf(delimiter.ToString(), StringComparison.Ordinal);
            // This returns "" at once; SIMPL+'s Gather instead waits until the delimiter arrives.
            if (end < 0) return "";
            end += delimiter.ToString().Length;
            buffer.UpdateValue(text.Substring(end));
            return text.Substring(0, end);
        }

        public static void ClearBuffer(CrestronString buffer) => buffer.UpdateValue("");
    }
}
