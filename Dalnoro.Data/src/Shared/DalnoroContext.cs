using System.ServiceModel;
using ServiceShared.WcfCustomization;

namespace Dalnoro.Data
{
    /// <summary>
    /// What the data layer knows of the call it runs in.
    /// </summary>
    public partial class DalnoroContext
    {
        /// <summary>
        /// True when the current service call carries no user: the super administrator's calls
        /// (DtoUser.SuperAdminUser) are sent with no UserSerial and an empty Username. Outside a
        /// service call there is no caller, and the answer is false.
        /// </summary>
        public static bool IsSuperUser()
        {
            if (OperationContext.Current == null)
                return false;
            var callParameters = CustomeOperationContext.Current.GetCurrentCallSharedParameter();
            return !callParameters.UserSerial.HasValue && string.IsNullOrEmpty(callParameters.Username);
        }
    }
}
