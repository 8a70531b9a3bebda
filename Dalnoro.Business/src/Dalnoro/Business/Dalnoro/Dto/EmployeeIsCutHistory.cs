/*
 * One history entry recording when IsCut changed, its new value and the reason.
 */
using System;

namespace Dalnoro.Business.Dalnoro.Dto
{
    public class EmployeeIsCutHistory
    {
        public DateTime ChangeDate { get; set; }

        public bool IsCut { get; set; }

        public string Reason { get; set; }
    }
}
