using System;

namespace Utils
{
    public class LocalMathf
    {
        /// <summary>
        /// True when a and b differ by less than 0.001, so float rounding such as 0.9999 counts as 1.
        /// </summary>
        public static bool Approximately(float a, float b)
        {
            return Math.Abs(a - b) < 0.001f;
        }
    }
}
