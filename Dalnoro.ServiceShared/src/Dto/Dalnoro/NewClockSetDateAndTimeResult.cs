/*
 * Result DTO that adds a server DateTime to the shared clock result fields.
 */
using System;

namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    public class NewClockSetDateAndTimeResult : NewClockOperationResult
    {
        public DateTime ServerDateTime { get; set; }
    }
}
