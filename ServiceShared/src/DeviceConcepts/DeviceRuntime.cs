namespace ServiceShared.DeviceConcepts
{
    /// <summary>
    /// The protected build's lookup of hidden device constants by offset. That store is not part
    /// of this code and is not rebuilt or decoded: every read refuses, like EmbeddedDataReader, so
    /// code that needs a hidden constant stops at it.
    /// </summary>
    internal static class DeviceRuntime
    {
        internal static class ConstantLookup
        {
            internal static int c3465a1c4dca68bfd73b6f3e7f388b848(int offset)
            {
                return global::EmbeddedDataReader.ReadInt32(offset);
            }
        }
    }
}
