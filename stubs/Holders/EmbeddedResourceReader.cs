// Stand-in for the protected build's container of hidden constants (Holders). The store it reads is
// not part of this code and is not rebuilt or decoded: it is one more reader of the constants that
// EmbeddedDataReader refuses, so code that needs a hidden constant stops at it.
namespace Holders
{
    public static class EmbeddedResourceReader
    {
        public static int ReadInt32(int offset)
        {
            return global::EmbeddedDataReader.ReadInt32(offset);
        }
    }
}
