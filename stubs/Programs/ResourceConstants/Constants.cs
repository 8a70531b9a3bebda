// Stand-in for the shared resource-key constants that the site's models name (not part of this
// code): each constant is a resource id, and an id the site's resources do not hold reads back as
// itself through ResourcesHelper. Callers reach it through a file-local alias (using Resources = ...).
namespace SharedResourceKeys
{
    public static class Constants
    {
        public static class SharedConcepts
        {
            public static class SharedModels
            {
                public static class Auth
                {
                    public static class ChangePassword
                    {
                        public const string CurrentPasswordRequired = "CurrentPasswordRequired";
                    }
                }
            }
        }
    }
}
