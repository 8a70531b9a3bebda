namespace ServiceShared.CacheManagment
{
    /// <summary>
    /// An item that a cache manager holds under its own key.
    /// </summary>
    public interface ICacheable
    {
        string GetKey();
    }
}
