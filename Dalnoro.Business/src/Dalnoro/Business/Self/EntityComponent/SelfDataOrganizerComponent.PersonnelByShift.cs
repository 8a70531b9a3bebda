/*
 * Answers shift and attendance questions about employees: who is present on a day, whether one
 * employee's computed shift for a date matches a requested term, and which employees match that
 * term. Each public method opens an employee component with the shared ctx and UnitOfWork and
 * reads its cached employee list. It then hands that same component to GetEmployeeAtDateTimeInfos
 * or GetEmployeeIdsForDateRange. When no date is given, the current time is used.
 */
using System.Collections.Generic;
using System.Linq;
using MD.PersianDateTime;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.SelfDefinitions;
using Dalnoro.Framework;
using LinqKit;

namespace Dalnoro.Business.Self.EntityComponent
{
    public partial class SelfDataOrganizerComponent : SelfBaseComponent
    {
        #region Public Methods

        public List<int> GetPresentPersonnel(PersianDateTime? datePersian)
        {
            using (var employeeComp = ComponentFactory.CreateComponent<SelfEmployeeComponent>(ctx, UnitOfWork))
            {
                List<EmployeeCache> list;
                // Without a date, cut employees are dropped here and false is passed on; with a
                // date, every cached employee goes through and true is passed.
                if (datePersian == null)
                {
                    list = employeeComp.GetCacheList(item => !item.IsCut);
                    return GetEmployeeIdsForDateRange(list, PersianDateTime.Now, false);
                }
                else
                {
                    list = employeeComp.GetCacheList(item => true);
                    return GetEmployeeIdsForDateRange(list, datePersian.Value, true);
                }
            }
        }

        public PersonelByShiftResult IsPersonnelAllowedByShift(int employeeNumber, PersianDateTime? datePersian, int term)//چک میکند که پرسنل در نوبت مجاز اورمده در حضور غیاب هستند یا خیر
        {
            List<int> employeeNumberList = new List<int>();
            int empNo = employeeNumber;//خارج نشدن مقدار متغیر پایه در طی لامبدا
            employeeNumberList.Add(empNo);
            using (var employeeComp = ComponentFactory.CreateComponent<SelfEmployeeComponent>(ctx, UnitOfWork))
            {
                // The number is copied into empNo before the lambda. An employee who is cut,
                // inactive or not in the cache gives null here.
                var person = employeeComp.GetCacheList(a => !a.IsCut && a.Sys_Active && a.Emp_No == empNo).FirstOrDefault();
                // This is the same code returned below for a failed calculation, so a caller
                // cannot tell an unknown employee from one with no usable work day.
                if (person == null) return PersonelByShiftResult.ThereIsNotForCutting;
                if (person.IsHourlyContract || person.SelfInfo.IsMehman)
                    return PersonelByShiftResult.MehmanAndHourlyAreNotAttendances;

                EmployeeAtDateTimeInfo calcResult;
                if (!datePersian.HasValue)//برای قطعی شدن بررسی انجام شود
                {
                    // The calculation runs on a one-element list with includedShiftStatus 1. Only
                    // the first record that passes the chosen predicate is kept; which predicate
                    // is used depends on whether a date was given.
                    calcResult = GetEmployeeAtDateTimeInfos(employeeNumberList, PersianDateTime.Now, cutFilter: true, processTotalAbsent: false, isSimulation: false, processCorrectionRequest: true, empFilterComp: employeeComp, includedShiftStatus: 1).FindAll(MatchesPresentWithoutDate).FirstOrDefault();
                }
                else
                {
                    calcResult = GetEmployeeAtDateTimeInfos(employeeNumberList, datePersian.Value, cutFilter: true, processTotalAbsent: false, isSimulation: false, processCorrectionRequest: true, empFilterComp: employeeComp, includedShiftStatus: 1).FindAll(MatchesPresentAtDate).FirstOrDefault();
                }
                // No record, any entry in ResultStatus, or a not-employed result all end in
                // ThereIsNotForCutting.
                if (calcResult == null || (calcResult.ResultStatus != null && calcResult.ResultStatus.Any()) || calcResult.IsNotEmployed)
                    return PersonelByShiftResult.ThereIsNotForCutting;
                if (calcResult.DayStatus != DayStatusEmployeeWorkProgramEnumeration.Work)
                    return PersonelByShiftResult.ThereIsNotForCutting;
                // For example, term 2 with Shift_ID 2 gives PermittedInShift, and term 2 with
                // Shift_ID 3 gives NotPermittedInShift.
                return term == calcResult.Shift_ID ? PersonelByShiftResult.PermittedInShift : PersonelByShiftResult.NotPermittedInShift;
            }
        }

        public List<int> GetAllowedPersonnelByShift(PersianDateTime? datePersian, int term)
        {
            List<int> returnValue = new List<int>();
            using (var employeeComp = ComponentFactory.CreateComponent<SelfEmployeeComponent>(ctx, UnitOfWork))
            {
                // This repeats the checks at the start of IsPersonnelAllowedByShift, so excluded
                // employees are left out of the result silently instead of getting a status code.
                List<int> employeeNumberList = employeeComp.GetCacheList(item => !item.IsCut && item.Sys_Active && !item.SelfInfo.IsMehman && !item.IsHourlyContract).Select(p => p.Emp_No).ToList();
                // employeeComp is passed as empFilterComp, so the calculation must finish inside
                // the using block, before the component is disposed.
                var calcResultList = datePersian.HasValue ? GetEmployeeAtDateTimeInfos(employeeNumberList, datePersian.Value, cutFilter: true, processTotalAbsent: false, isSimulation: false, processCorrectionRequest: true, empFilterComp: employeeComp, includedShiftStatus: 1).FindAll(MatchesAllowedAtDate) : GetEmployeeAtDateTimeInfos(employeeNumberList, PersianDateTime.Now, cutFilter: true, processTotalAbsent: false, isSimulation: false, processCorrectionRequest: true, empFilterComp: employeeComp, includedShiftStatus: 1).FindAll(MatchesAllowedWithoutDate);  //برای قطعی شدن بررسی انجام شود
                foreach (var calcResult in calcResultList)
                {
                    // These are the same rejection conditions as in IsPersonnelAllowedByShift;
                    // changing one without the other makes the two methods disagree.
                    if ((calcResult.ResultStatus != null && calcResult.ResultStatus.Any()) || calcResult.IsNotEmployed || calcResult.DayStatus != DayStatusEmployeeWorkProgramEnumeration.Work)
                        continue;
                    // Only records whose Shift_ID equals term are added, in the order of
                    // calcResultList.
                    if (term==calcResult.Shift_ID)
                        returnValue.Add(calcResult.Emp_No);
                }

                return returnValue;
            }
        }
        #endregion


        }
}
