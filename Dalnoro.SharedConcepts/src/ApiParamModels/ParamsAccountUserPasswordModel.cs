/*
 * Holds a username and password pair as plain settable strings, with no checks.
 */
namespace Dalnoro.SharedConcepts.ApiParamModels {
    public class ParamsAccountUserPasswordModel {
        public ParamsAccountUserPasswordModel() { }

        public string Username { get; set; }
        public string Password { get; set; }
    }
}
