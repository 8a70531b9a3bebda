/*
 * Holds old and new password strings with an int device number, as plain settable properties.
 */
namespace Dalnoro.SharedConcepts.ApiParamModels {
    public class ParamsCommunicationChangePassword {
        public ParamsCommunicationChangePassword() { }

        public string NewPassword { get; set; }
        public string OldPassword { get; set; }
        public int DeviceNumber { get; set; }
    }
}
