/*
 * Result DTO that adds a list of device user info records to the shared clock result fields.
 */
using ServiceShared.DeviceConcepts;
using System.Collections.Generic;

namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    public class NewClockUserDataCollection : NewClockOperationResult
    {
        public List<DtoDeviceUserInfo> Users { get; set; }
    }
}
