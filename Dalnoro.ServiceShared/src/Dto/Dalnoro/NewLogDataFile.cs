/*
 * Holds one log entry without behavior: user, application, integer edit and IO dates, an employee
 * number, and old and new values for time, status, duration and previous-day flag. Every old/new
 * pair is nullable, so either side can be empty.
 */
using System;
using Dalnoro.SharedConcepts;

namespace Dalnoro.ServiceShared.Dto.Dalnoro 
{
    public class NewLogDataFile
    {
        public long Id { get; set; }

        public Guid UserId { get; set; }

        public int ApplicationId { get; set; }

        public string Username { get; set; }

        public string AddictionInformation { get; set; }

        public int EditDate { get; set; }

        public int IoDate { get; set; }

        public long Emp_No { get; set; }

        public int? OldTime { get; set; }

        public int? NewTime { get; set; }

        public short? OldStatus { get; set; }

        public short? NewStatus { get; set; }

        public int EditTime { get; set; }

        public int? OldDuration { get; set; }


        public int? NewDuration { get; set; }


        public bool? OldPrevDay { get; set; }


        public bool? NewPrevDay { get; set; }
    }
}
