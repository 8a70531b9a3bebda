using System;

/// <summary>
/// The store from which the protected build reads its hidden constants by offset. That store is
/// not part of this code and is not rebuilt or decoded here: every read refuses, so code that needs
/// a hidden constant stops at it.
/// </summary>
public static class EmbeddedDataReader
{
    public static int ReadInt32(int offset)
    {
        throw Missing(offset);
    }

    public static double ReadDouble(int offset)
    {
        throw Missing(offset);
    }

    public static int GetConstant(int offset)
    {
        throw Missing(offset);
    }

    private static Exception Missing(int offset)
    {
        return new NotSupportedException("The embedded constant at offset " + offset + " is not available in this build.");
    }
}

/// <summary>The protected build's container of helpers; its constant reader is the one above.</summary>
public static partial class CalculationHelpers
{
    public static class EmbeddedDataReader
    {
        public static int ReadInt32(int offset)
        {
            return global::EmbeddedDataReader.ReadInt32(offset);
        }
    }
}

namespace Singletons
{
    /// <summary>A second reader of the same hidden constants; it refuses every read too.</summary>
    public static class EmbeddedBlobReader
    {
        public static int ReadInt32At(int offset)
        {
            return global::EmbeddedDataReader.ReadInt32(offset);
        }

        public static double ReadDoubleAt(int offset)
        {
            return global::EmbeddedDataReader.ReadDouble(offset);
        }
    }
}
