namespace torbeniaGlobals
{
    public static class Logging
    {
        /// <summary>
        /// Layout of every log line: {0} kind (T, EX...), {1} tag, {2} text.
        /// </summary>
        public static string logPattern = "{0} | {1} | {2}";
    }
}
