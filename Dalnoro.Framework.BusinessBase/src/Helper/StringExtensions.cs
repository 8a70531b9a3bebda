namespace Dalnoro.Framework.BusinessBase
{
    /// <summary>
    /// The composite formatting the business objects call on their SQL text, as "text {0}".Format(value)
    /// or StringExtensions.Format("text {0}", value).
    /// </summary>
    public static class StringExtensions
    {
        /// <summary>string.Format of the text with the given values.</summary>
        public static string Format(this string format, params object[] args)
        {
            return string.Format(format, args);
        }
    }
}
