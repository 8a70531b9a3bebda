namespace ZENMEFEN.WebSetup.Utilities
{
    public static class ExtensionMethods
    {
        /// <summary>
        /// Reads a port number. Text that is not a number from 0 to 65535 gives 0.
        /// </summary>
        public static ushort ToUshort(this string value)
        {
            return ushort.TryParse(value?.Trim(), out ushort result) ? result : (ushort)0;
        }
    }
}
