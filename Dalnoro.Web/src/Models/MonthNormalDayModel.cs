using System;

namespace Dalnoro.Web.Models
{
    /// <summary>The number of normal working days of one month, as DtoMonthNormalDay.</summary>
    [Serializable]
    public class MonthNormalDayModel
    {
        public int Month { get; set; }
        public int NormalDaysCount { get; set; }
    }
}
