namespace BarCodeRendering
{
    static class CodeShifter
    {
        // Rotates the code's characters by shift places: a positive shift to the left, a negative
        // one to the right, wrapping around for any whole number, e.g. ("12345", 2) gives "34512".
        public static string ShiftString(string code, int shift)
        {
            int start = (shift % code.Length + code.Length) % code.Length;
            return code.Substring(start) + code.Substring(0, start);
        }
    }
}
