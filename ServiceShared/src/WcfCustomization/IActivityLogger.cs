namespace ServiceShared.WcfCustomization
{
    using Dalnoro.SharedConcepts.Dto;

    /// <summary>
    /// A service that records user activities; the service itself is the logger that a logged
    /// operation's context carries.
    /// </summary>
    public interface IActivityLogger
    {
        void SaveActivity(DtoUserActivity userActivity);
    }
}
