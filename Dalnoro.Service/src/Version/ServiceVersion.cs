namespace Dalnoro.Service.Version
{
    /// <summary>
    /// The releases of the service; the service reports the name of the latest (the largest
    /// member) as its version. One member a release, numbered in release order.
    /// </summary>
    public enum ServiceVersion
    {
        V2_1_5_3 = 1
    }
}
