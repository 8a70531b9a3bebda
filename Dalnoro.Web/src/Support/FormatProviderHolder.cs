namespace Support
{
    internal sealed class FormatProviderHolder
    {
        /// <summary>
        /// The format provider the models pass when they print Persian dates. Like the other
        /// holders it is one static field; nothing sets it, so it stays null and the current
        /// culture formats.
        /// </summary>
        internal static global::System.IFormatProvider FormatProvider;
    }
}
