/*
 * Derives a per-day calculation state from day data, builds an hourly calculation DTO, and adds
 * employee filter conditions to a predicate builder. Both state helpers start from Foltering and
 * replace it only when the day's excluding-contract flags, or its absences, match a case, checked
 * in a fixed priority order. The DTO builder copies a day's file info and its first and last
 * stamped entries into one item. The criteria helper requires IsCut and Sys_Active rows, and can
 * OR in rows whose end date falls in the period.
 */
using System.Linq;
using Dalnoro.Data;
using Dalnoro.ServiceShared;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using CalculationProcessFlags = Dalnoro.SharedConcepts.DalnoroDefinitions.CalculationProcessFlags;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using MD.PersianDateTime;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class CalculationEngineComponent : BaseComponent
    {
        #region Helper Methods

        #region Dto Filling

        /// <summary>
        /// Priority is UnPaidDha first, then any absence other than NotAbsent, then
        /// LeavePermission. A null argument or a null flag list leaves Foltering.
        /// </summary>
        private static CalculationDayState DeriveDayState(CalculationDayRelatedDataInInterval calculationDayRelatedData)
        {
            var dayState = CalculationDayState.Foltering;
            if (calculationDayRelatedData != null)
            {
                if (calculationDayRelatedData.ExcludingContractsList != null)
                {
                    if (calculationDayRelatedData.ExcludingContractsList.Any(c => c == CalculationProcessFlags.UnPaidDhaApprved))
                    {
                        dayState = CalculationDayState.UnPaidDha;
                    }
                    else if (calculationDayRelatedData.Absences.CalculationAbsenceData() != CalculationDayAbsentStateEnumeration.NotAbsent)
                    {
                        // A plain enum cast is used, so the absence value's number becomes the day
                        // state's number.
                        dayState = (CalculationDayState)calculationDayRelatedData.Absences.CalculationAbsenceData();
                    }
                    else if (calculationDayRelatedData.ExcludingContractsList.Any(c => c == CalculationProcessFlags.LeavePermission))
                    {
                        dayState = CalculationDayState.PermissionLeave;
                    }
                }
            }
            return dayState;
        }
        /// <summary>
        /// Only two flags are checked here, with UnPaidDha ahead of UnPaidMission. Absences are not
        /// consulted, so an absent hour still yields Foltering.
        /// </summary>
        private static CalculationDayState DeriveHourlyDayState(CalculationHourlyDayRelatedDataInInterval calculationDayRelatedData)
        {
            var dayState = CalculationDayState.Foltering;
            if (calculationDayRelatedData != null)
            {
                if (calculationDayRelatedData.ExcludingContractsList != null)
                {
                    if (calculationDayRelatedData.ExcludingContractsList.Any(c => c == CalculationProcessFlags.UnPaidDhaApprved))
                    {
                        dayState = CalculationDayState.UnPaidDha;
                    }
                    else if (calculationDayRelatedData.ExcludingContractsList.Any(c => c == CalculationProcessFlags.UnPaidMissionApprved))
                    {
                        dayState = CalculationDayState.UnPaidMission;
                    }
                }
            }
            return dayState;
        }
        /// <summary>
        /// The excluding length stays 0 unless the day info carries an excluding type.
        /// </summary>
        private static DtoCalculationHourlyList BuildHourlyCalculationList(int employeeId, CalculationDataFileInfo dayState1, CalculationDataFileInfo firstStampedHourlyFileInfo, CalculationDataFileInfo lastStampedHourlyFileInfo)
        {
            var length = 0;
            var excludingType = dayState1.ExcludingType;
            if (excludingType.HasValue)
            {
                // FirstMinutes is read with .Value only inside the HasValue branch for
                // ExcludingType, so the excluded minutes count only when that type is set.
                length = dayState1.FirstMinutes.Value;
            }

            #region CertificationTimes
            // Default remains when both stamps are missing, or when only the first stamp is
            // present.
            var hourlyCertificationTime = HourlyCertificationTimeEnumeration.Default;
            if (firstStampedHourlyFileInfo != null && lastStampedHourlyFileInfo != null)
            {
                hourlyCertificationTime = HourlyCertificationTimeEnumeration.FirstAndLastExitTime;
            }
            else if (firstStampedHourlyFileInfo == null && lastStampedHourlyFileInfo != null)
            {
                hourlyCertificationTime = HourlyCertificationTimeEnumeration.LastExitTime;
            }

            #endregion CertificationTimes

            var item = new DtoCalculationHourlyList();
            item.SetIdEmployee(employeeId);
            item.SetDate(dayState1.Date);
            // StampingTime is stored as its integer value.
            item.SetStampingTime((int)dayState1.StampingTime);
            item.SetExcludingCalculation(length);
            // The first and last stamp infos may be null here, since the certification check above
            // allows either one to be missing.
            item.setFirstTimeStamping(ToCalculationDataFileFromInfo(firstStampedHourlyFileInfo));
            item.setLastTimeStamping(ToCalculationDataFileFromInfo(lastStampedHourlyFileInfo));
            item.setHourlyCertificationflags(hourlyCertificationTime);
            return item;
        }

        #endregion Dto Filling

        private static void AddEmployeeSummaryCriteria(ServicePredicateBuilder<EmployeeSummaryInformation> fldEmployeeDataPredicateBuilder, bool lastDateWithLeft, PersianDateTime start, PersianDateTime end)
        {
            var predicateBuilder = fldEmployeeDataPredicateBuilder;
            var criteriax = predicateBuilder.Criteria;

            // Comparing with !false, which is true, keeps only rows where IsCut and Sys_Active are
            // both true.
            criteriax = criteriax.And(row => row.IsCut, OperatorEnum.Equal, !false);
            criteriax = criteriax.And(row => row.Sys_Active, OperatorEnum.Equal, !false);
            predicateBuilder.AddCriteria(criteriax);

            if (lastDateWithLeft)
            {
                // This second set matches cut rows whose End_Date is set and falls within start
                // and end inclusive, both compared as short date integers.
                var criteria = new Criteria<EmployeeSummaryInformation>();

                criteria = criteria.And(row => row.IsCut, OperatorEnum.Equal, !false);
                criteria = criteria.And(row => row.End_Date, OperatorEnum.IsNotNull, null);
                criteria = criteria.And(row => row.End_Date, OperatorEnum.GreaterThanOrEqual,
                    start.ToShortDateInt());
                criteria = criteria.And(row => row.End_Date, OperatorEnum.LessThanOrEqual,
                    end.ToShortDateInt());

                var mainCriteria = new Criteria<EmployeeSummaryInformation>().Or(criteria);
                // The new set is ORed with whatever predicateBuilder.Criteria holds at this point.
                // That value is read after the first AddCriteria call.
                predicateBuilder.AddCriteria(mainCriteria.Or(predicateBuilder.Criteria));
            }
        }

        #endregion Helper Methods
    }
}
