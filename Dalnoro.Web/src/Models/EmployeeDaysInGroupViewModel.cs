/*
 * Pairs an employee's summary DTO with per-group day statistics and a total of days across those
 * groups. All three are plain stored values behind debugger-hidden fields; this class computes
 * nothing.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Web;
using Dalnoro.SharedConcepts.Dto;

namespace Dalnoro.Web.Models
{
    public class EmployeeDaysInGroupViewModel
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DtoEmployeeSummaryInformation _dtoEmployeeSummaryInformation;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<DtoEmployeeDaysInGroupStatistic> _daysInGroupStatistics;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _sumOfDaysInGroups;

        public DtoEmployeeSummaryInformation EmployeeSummaryInformation
        {
            get => _dtoEmployeeSummaryInformation;
            set => _dtoEmployeeSummaryInformation = value;
        }

        public List<DtoEmployeeDaysInGroupStatistic> DaysInGroupStatistics
        {
            get => _daysInGroupStatistics;
            set => _daysInGroupStatistics = value;
        }

        /// <summary>
        /// Stored, not summed from DaysInGroupStatistics, so whoever fills the list must set this
        /// too; nothing here keeps the two in step.
        /// </summary>
        public int SumOfDaysInGroups
        {
            get => _sumOfDaysInGroups;
            set => _sumOfDaysInGroups = value;
        }
    }
}
