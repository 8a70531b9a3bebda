/*
 * Holds an Id with an integer StartTime and EndTime pair as a plain record, with no validation.
 */
using System;

namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    public class NewDeviceDeactiveTime
    {
        public Int32 Id { get; set; }

        public Int32 StartTime { get; set; }

        public Int32 EndTime { get; set; }

    }
}
