namespace Reporting
{
    /// <summary>
    /// The report part's name for the reader of the protected build's hidden constants; it reads
    /// through EmbeddedDataReader, which refuses every read (nothing is decoded here).
    /// </summary>
    public static class EmbeddedResourceLoader
    {
        public static int ReadInt32(int offset)
        {
            return global::EmbeddedDataReader.ReadInt32(offset);
        }
    }
}
