/*
 * Carries a list of device user records along with the shared clock operation result fields.
 */
using System.Collections.Generic;
using ServiceShared.DeviceConcepts;

namespace Dalnoro.Business.Dalnoro.Dto
{
    public class ClockUserDataCollection : ClockOperationResult
    {

        public List<DtoDeviceUserInfo> Users { get; set; }
    }
}
