/*
 * Pairs an int DeviceNumber with an int Emp_No in one object.
 */
namespace Dalnoro.SharedConcepts.ApiParamModels {
    public class ParamsCommunicationDeviceEmployee {
        public ParamsCommunicationDeviceEmployee() { }

        public int DeviceNumber { get; set; }
        public int Emp_No { get; set; }
    }
}
