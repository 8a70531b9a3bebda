/*
 * Clock operation result that also carries a server date and time.
 */
using System;

namespace Dalnoro.Business.Dalnoro.Dto
{
    public class ClockSetDateAndTimeResult : ClockOperationResult
    {
        public DateTime ServerDateTime { get; set; }
    }
}
