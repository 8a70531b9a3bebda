/*
 * Pairs an int device number with a bool IsValidList flag, both settable.
 */
namespace Dalnoro.SharedConcepts.ApiParamModels {
    public class ParamsCommunicationValidOrInvalidEmployeeList {
        public ParamsCommunicationValidOrInvalidEmployeeList() { }

        public int DeviceNumber { get; set; }
        public bool IsValidList { get; set; }
    }
}
