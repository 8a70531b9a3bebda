namespace Singletons
{
    /// <summary>
    /// Makes the argument arrays that the keys' ToString and the components' messages fill by
    /// index before string.Format.
    /// </summary>
    internal static class ObjectArrayFactory
    {
        public static object[] CreateArray(int length)
        {
            return new object[length];
        }
    }
}
