using System;

namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    /// <summary>
    /// Holds only settable auto-properties with no validation or behaviour, so every value is
    /// whatever the caller assigns.
    /// </summary>
    public class NewDalnoroLogEmployeeExistance
    {
        public int Id { get; set; }
        public Guid UserId { get; set; }
        public int ApplicationId { get; set; }
        public string Username { get; set; }
        public DateTime ChangeDate { get; set; }
        /// <summary>
        /// Nothing here ties YearMonth to Year and Month; each of the three is set independently.
        /// </summary>
        public int YearMonth { get; set; }
        public long Emp_No { get; set; }
        public int Year { get; set; }
        public int Month { get; set; }
    }
}
