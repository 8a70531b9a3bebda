namespace SelleZo.ServiceShared.Definitions
{
    /// <summary>
    /// Base of the web API reply envelopes; each reply adds its own "result" member.
    /// </summary>
    public class DtoWebApiBase
    {
    }
}
