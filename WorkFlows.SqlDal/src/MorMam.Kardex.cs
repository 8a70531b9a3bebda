using System;
using System.Data;
using System.Data.SqlClient;
using System.ServiceModel;
using Dalnoro.SharedConcepts.Dto;
using WorkFlows.Model;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;
using Dalnoro.Common.Predicate;
using System.Linq;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;

namespace WorkFlows.SqlDal
{
    public partial class MorMam
    {
        /// <summary>
        /// Returns true when remaining leave minus used and requested time stays at or above the
        /// allowed debt; the check is skipped entirely when WF_MandeControl is off.
        /// </summary>
        public bool IsAccessWithReamin(int empNo, DateTime startDate, DateTime? endDate, out string sumDuration, int? timeDuration = null)
        {
            sumDuration = string.Empty;
            if (!CurrentParamFile.WF_MandeControl)
            {
                return true;
            }

            var remainKardexInfoItem = WFService.MorMamGetRemainKardex(new System.Collections.Generic.List<int> { empNo }).FirstOrDefault();
            // An employee with no kardex record is always refused.
            if (remainKardexInfoItem == null) return false;

            var useSumServiceDurationLeave = WorkFlowsDatabase.Instance.Requests.GetSumTimeLeaveDurationByEmpNo(empNo, CurrentParamFile.WF_StartDate);

            var sumDailyLeaveDuration = WorkFlowsDatabase.Instance.Requests.GetSumDailyLeaveDurationByEmpNo(empNo, CurrentParamFile.WF_StartDate);
            int useSumDayTimeLeave;
            int useSumLeave;
            if (!timeDuration.HasValue && endDate.HasValue)
            {
                var morMamTimeDuration = WFService.MorMamCalculateDailyTime(empNo, (CardNumberEnumeration)57, startDate, endDate.Value);
                // Day-based leave is turned into time by multiplying by the daily entitlement
                // time.
                useSumDayTimeLeave = sumDailyLeaveDuration * remainKardexInfoItem.EstehDayTime;
                useSumDayTimeLeave += useSumServiceDurationLeave + morMamTimeDuration;
            }
            else
            {
                int morMamTimeDuration = 0;
                var timeDurationMin = timeDuration.ConvertTimeDurationToMinutes();
                if (timeDurationMin.HasValue) morMamTimeDuration = timeDurationMin.Value;
                // In this branch the daily leave sum is added without being multiplied by the
                // daily entitlement time.
                useSumDayTimeLeave = sumDailyLeaveDuration + morMamTimeDuration;
                useSumDayTimeLeave += useSumServiceDurationLeave;
            }
            if (useSumDayTimeLeave > 0)
            {
                int[] arr = useSumDayTimeLeave.GetEquivalentInDays(remainKardexInfoItem.EstehDayTime);
                // Formats the total as hours:minutes, prefixed with whole days only when there is
                // at least one.
                sumDuration = arr[0] == 0 ? $"{arr[1]}:{arr[2]}" : $"{arr[0]} روز {arr[1]}:{arr[2]}";
            }
            // Allowed debt is Mor_Debt days of entitlement time, as a negative floor; for example
            // 2 days at 440 gives -880.
            int minDay = -1 * (CurrentParamFile.Mor_Debt * remainKardexInfoItem.EstehDayTime);
            return ((remainKardexInfoItem.RemainCardexValue - useSumDayTimeLeave) >= minDay);
        }

        public string GetRemainKardexFormat(int curEmpNo)
        {
            System.Collections.Generic.List<int> curEmpNolist = new System.Collections.Generic.List<int> { curEmpNo };
            var kardexInformation = WFService.MorMamGetRemainKardex(curEmpNolist);
            if (kardexInformation != null && kardexInformation.Any())
            {
                // Single throws if the service returns more than one entry for this employee.
                return "مانده مرخصی : " + kardexInformation.Single().RemainCardexValueFormatted;
            }
            return string.Empty;
        }
    }
}
