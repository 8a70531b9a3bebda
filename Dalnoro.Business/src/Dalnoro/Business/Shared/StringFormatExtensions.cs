namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    public static class StringFormatExtensions
    {
        /// <summary>
        /// Fills the format's place holders with the given values (string.Format).
        /// </summary>
        public static string FormatWith(this string format, params object[] args)
        {
            return string.Format(format, args);
        }
    }
}
