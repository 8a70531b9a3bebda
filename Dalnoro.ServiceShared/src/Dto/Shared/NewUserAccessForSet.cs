/*
 * Pairs a user's Guid with an array of access settings.
 */
namespace Dalnoro.ServiceShared.Dto.Shared
{
    public class NewUserAccessForSet
    {
        public System.Guid UserId {get;set;}
        public NewAccessSetting[] AccessSettings { get; set; }
    }
}
