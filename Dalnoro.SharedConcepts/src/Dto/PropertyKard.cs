namespace Dalnoro.SharedConcepts.Dto
{
    /// <summary>
    /// The leave-balance (kardex) constants that DtoRemainKardexInformation reads: the least day
    /// length a balance is divided by, and the value below which a balance counts as negative.
    /// Their values stand only in the protected build's hidden store, which 007's
    /// RemainKardexExtendedInformation reads for the same two rules; they are read from there, so
    /// each read refuses as the store's reader does (see README, Hidden constants).
    /// </summary>
    public static class PropertyKard
    {
        public static int TimeWork => EmbeddedDataReader.ReadInt32(91340);

        public static int Without => EmbeddedDataReader.ReadInt32(91344);
    }
}
