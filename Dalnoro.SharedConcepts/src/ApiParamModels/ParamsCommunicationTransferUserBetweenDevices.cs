/*
 * Holds an employee number plus source and destination device numbers as three settable ints.
 */
namespace Dalnoro.SharedConcepts.ApiParamModels {
    public class ParamsCommunicationTransferUserBetweenDevices {
        public ParamsCommunicationTransferUserBetweenDevices() { }

        public int EmployeeNumber { get; set; }
        public int SourceDeviceNumber { get; set; }
        public int DestinationDeviceNumber { get; set; }
    }
}
