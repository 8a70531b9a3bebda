/*
 * Groups a device number, a list of employee numbers and an overwrite flag into one parameter
 * object.
 */
using System.Collections.Generic;

namespace Dalnoro.SharedConcepts.ApiParamModels
{
    public class ParamsCommunicationSendUserToDevice
    {
        public int DeviceNumber { get; set; }
        public List<int> employeeNumbers { get; set; }
        public bool Overwrite { get; set; }
    }
}
