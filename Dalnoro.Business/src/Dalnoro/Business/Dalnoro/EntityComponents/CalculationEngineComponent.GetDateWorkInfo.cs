/*
 * Builds per-employee, per-day work records (card number, date, shift, day status and the day's
 * log entries) for the employees matching a predicate over a date range, with optional time,
 * device, manual-entry and log-type filters. When no shift numbers are passed, it reads raw data
 * files for the range, filters them in place and groups them by card and log date. On that path
 * each employee's shift comes from group assignments or from standard-format shifts, depending on
 * whether the employee's record carries a shift number. When shift numbers are passed, it hands
 * the employee list and a configuration built from the type flags to DataOrganizer, then filters
 * the organized days and their log entries one by one. Every return hands back the same list
 * instance, which is empty rather than null when nothing qualifies.
 */
namespace Dalnoro.Business.Dalnoro.EntityComponents {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Data;
    using System.Data.SqlClient;
    
    using System.Transactions;
    using LinqKit;
    using MD.PersianDateTime;
    using global::Dalnoro.Business.Dalnoro.Dto;
    using global::Dalnoro.Common;
    using global::Dalnoro.Data;
    using global::Dalnoro.Framework.BusinessBase;
    using global::Dalnoro.SharedConcepts.Dto;
    using global::Dalnoro.SharedConcepts.DalnoroDefinitions;


    public partial class CalculationEngineComponent : BaseComponent {
        /// <summary>
        /// startTime and endTime are minute offsets within a day, as the TimeSpan.FromMinutes calls
        /// show. typeOfDataFile is a flag set: the TypeA to TypeE bits keep the matching log-type
        /// groups, Refuse disables log-type filtering, and the remaining bits only configure
        /// DataOrganizer. Whether shiftNumbers is empty chooses between the two paths.
        /// </summary>
        public List<global::Dalnoro.SharedConcepts.Dto.DtoEmployeeDateWorkInfo> GetDateWorkInfo(global::Dalnoro.Common.Predicate.ServicePredicateBuilder<global::Dalnoro.Data.EmployeeSummaryInformation> predicate, MD.PersianDateTime.PersianDateTime startDatePersian, MD.PersianDateTime.PersianDateTime endDatePersian, int startTime, int endTime, bool manualDataFile, bool applyTimeIndependently, System.Collections.Generic.List<short> shiftNumbers, System.Collections.Generic.List<int> deviceIds, global::Dalnoro.SharedConcepts.DalnoroDefinitions.DataFileTypeEnumeration typeOfDataFile) {
            var resultReturn = new List<global::Dalnoro.SharedConcepts.Dto.DtoEmployeeDateWorkInfo>();

            List<int> empCards;
            // The employee numbers collected here are used as card numbers from this point on:
            // they are passed to GetDataFilesByDateRange and DataOrganizer and matched against
            // Card_No.
            using (EmployeeComponent employeeComponent = new EmployeeComponent(this.GetSettingInfo(), this.CommandTimeout)) {
                empCards = employeeComponent.QuerySummaries(predicate).Select(row => row.Emp_No).ToList();
            }
            // With no matching employees, the method returns an empty list before any data file
            // query runs.
            if (CollectionHelper.IsCollectionNullOrEmpty(empCards)) {
                return resultReturn;
            }

            // These three lists are cast to short so they can be compared directly with Log_Type.
            // They drive the TypeA, TypeB and TypeC filters on both paths.
            List<short> signs = CardNumberEnumeration.causeShiftUnionSuperior.Select(a => (short) a).ToList();
            List<short> signs2 = CardNumberEnumeration.causeShiftIntersectionSuperior.Select(a => (short) a).ToList();
            List<short> signs3 = CardNumberEnumeration.causeIndividualShift.Select(a => (short) a).ToList();

            DataFileTypeEnumeration refuse = DataFileTypeEnumeration.Refuse;
            // The flag is set only when every bit of Refuse is present in typeOfDataFile. When it
            // is set, both paths skip all log-type filtering.
            bool includeRefuse = EnumHelper.HasAllFlags(typeOfDataFile, refuse);

            // The times are stripped so that the date comparisons below are whole-day and
            // inclusive. For example, a start of day 1 with startTime 480 and an end of day 3 with
            // endTime 1020 give a window from day 1 08:00 to day 3 17:00.
            startDatePersian = startDatePersian.Date;
            endDatePersian = endDatePersian.Date;
            PersianDateTime securityStartTime = startDatePersian.Add(TimeSpan.FromMinutes(startTime));
            PersianDateTime securityEndTime = endDatePersian.Add(TimeSpan.FromMinutes(endTime));

            if (CollectionHelper.IsCollectionNullOrEmpty(shiftNumbers)) {
                // All three components stay alive for the whole shift-less path and are disposed
                // when it returns.
                using (DataFileComponent dataFileComponent = new DataFileComponent(this.GetSettingInfo(), this.CommandTimeout)) {
                    using (EmployeeComponent employeeComponent = new EmployeeComponent(this.GetSettingInfo(), this.CommandTimeout)) {
                        using (GroupComponent groupComponent = new GroupComponent(this.GetSettingInfo(), this.CommandTimeout)) {
                            List<global::Dalnoro.Data.DataFile> list = dataFileComponent.GetDataFilesByDateRange(empCards, startDatePersian, endDatePersian);
                            // Records logged before startTime are removed on every day of the
                            // range, not only on the first day.
                            int num = list.RemoveAll(x => x.Log_Time < startTime);

                            // A null or empty device list keeps records from all devices.
                            if (deviceIds != null) {
                                if (deviceIds.Any()) {
                                    int num5 = list.RemoveAll(x => !deviceIds.Contains(x.Device_Id));
                                }
                            }

                            if (manualDataFile) {
                                int num5 = list.RemoveAll(x => x.Manual_Id != null);
                            }

                            if (!includeRefuse) {
                                if (!typeOfDataFile.HasFlag(DataFileTypeEnumeration.TypeA)) {
                                    int num6 = list.RemoveAll(x => signs.Contains(x.Log_Type));
                                }

                                if (!typeOfDataFile.HasFlag(DataFileTypeEnumeration.TypeB)) {
                                    int num7 = list.RemoveAll(x => signs2.Contains(x.Log_Type));
                                }

                                if (!typeOfDataFile.HasFlag(DataFileTypeEnumeration.TypeC)) {
                                    int num8 = list.RemoveAll(x => signs3.Contains(x.Log_Type));
                                }

                                if (!typeOfDataFile.HasFlag(DataFileTypeEnumeration.TypeD)) {
                                    // This removes every record of type 0, as TypeD governs log
                                    // type 0 on both paths.
                                    int num9 = list.RemoveAll(x => x.Log_Type == 0);
                                }

                                if (!typeOfDataFile.HasFlag(DataFileTypeEnumeration.TypeE)) {
                                    int num10 = list.RemoveAll(x => x.Log_Type == 31 || x.Log_Type == 32);
                                }
                            }

                            // An empty result after filtering returns before any employee or shift
                            // lookup runs.
                            if (CollectionHelper.IsCollectionNullOrEmpty(list)) {
                                var returnValue = resultReturn;
                                return returnValue;
                            }

                            // Shift numbers found in this set are treated specially below.
                            // Act_Shift becomes 1 and, unless the number equals Friday's value,
                            // the day status is cast from the number itself. Any other number is
                            // kept as Act_Shift with an Absence status. For example, 19 gives
                            // Act_Shift 1 and status 19, 5 gives Act_Shift 5 and Absence, and -1
                            // (no shift found) gives -1 and Absence.
                            List<int> list2 = new List<int>();
                            list2.Add(13);
                            list2.Add(19);
                            list2.Add(31);
                            list2.Add(32);
                            List<int> list3 = list2;
                            // Only cards that still have records after filtering are looked up.
                            // Employees whose records were all removed get no entry.
                            List<int> list4 = list.Select(a => a.Card_No).Distinct().ToList();

                            var sortedIndividualShifts = employeeComponent.GetCurrentUserLogEmployees(list4, startDatePersian);

                            var individualsWithShortShiftNumber = sortedIndividualShifts.Where(a => a.Shift_Number != null);

                            if (CollectionHelper.IsCollectionNotNullOrEmpty(individualsWithShortShiftNumber)) {
                                var getEmployeeIds = individualsWithShortShiftNumber.Select(a => a.Emp_No).ToList();

                                var groupShiftList = employeeComponent.GetEmployeeGroupsInInterval(getEmployeeIds, startDatePersian.ToShortDateInt(), endDatePersian.ToShortDateInt());

                                var allShift = groupComponent.GetShiftByGroupAndDate(groupShiftList.Select(a => a.GroupNumber).ToList(), startDatePersian, endDatePersian);

                                // Each group holds one card's records for one log date, so each
                                // group yields one DtoEmployeeDateWorkInfo.
                                var empCardLogFiles = list.Where(a => getEmployeeIds.Contains(a.Card_No)).GroupBy(a => new { a.Card_No, a.Log_Date }).ToList();

                                foreach (var empItemFilesGroupKey in empCardLogFiles) {
                                    // With no group assignment, group number 0 is looked up
                                    // instead. Only the group number keys the shift match, so all
                                    // of an employee's days take the first shift listed for that
                                    // group.
                                    var empGroup = groupShiftList.FirstOrDefault(a => a.Employee_Id == empItemFilesGroupKey.Key.Card_No);
                                    var groupShift = allShift.FirstOrDefault(a => a.GroupNumber == (empGroup == null ? (short) 0 : empGroup.GroupNumber));
                                    short shiftNumber = (short)(groupShift == null ? -1 : groupShift.ShiftNumber);


                                    var dayWorkItem = new DtoEmployeeDateWorkInfo();
                                    dayWorkItem.Card_No = empItemFilesGroupKey.Key.Card_No;
                                    dayWorkItem.Act_Date = empItemFilesGroupKey.Key.Log_Date;
                                    dayWorkItem.Act_Shift = (short)(list3.Contains(shiftNumber) ? 1 : shiftNumber);
                                    // The Friday comparison uses the enum's numeric value, so a
                                    // list3 member equal to it is reported as Absence even though
                                    // Act_Shift is still set to 1.
                                    dayWorkItem.DayStatus = list3.Contains(shiftNumber) && shiftNumber != (short)DayStatusCalenEnumeration.Friday ? (DayStatusCalenEnumeration)shiftNumber : DayStatusCalenEnumeration.Absence;
                                    dayWorkItem.DayStatusEmployeeWorkProgram = list3.Contains(shiftNumber) && shiftNumber != (short)DayStatusCalenEnumeration.Friday ? (DayStatusEmployeeWorkProgramEnumeration)shiftNumber : DayStatusEmployeeWorkProgramEnumeration.Absence;
                                    dayWorkItem.DataFiles = ToCalculationDataFileArrayFromDataFile(empItemFilesGroupKey.ToArray());
                                    var item = dayWorkItem;

                                    resultReturn.Add(item);
                                }
                            }
                            var getGroupMissGroup = sortedIndividualShifts.Where(a => a.Shift_Number == null);


                            if (CollectionHelper.IsCollectionNotNullOrEmpty(getGroupMissGroup)) {
                                var getEmployeeIds = getGroupMissGroup.Select(a => a.Emp_No).ToList();

                                var shiftGroups = employeeComponent.GetStandardFormatShifts(getEmployeeIds, startDatePersian, endDatePersian);

                                // The shift is matched by employee only, so every day of one
                                // employee gets the first shift returned for that employee. The
                                // null-conditional yields -1 when the lookup returns null.
                                var empCardLogFiles = list.Where(a => getEmployeeIds.Contains(a.Card_No)).GroupBy(a => new { a.Card_No, a.Log_Date }).ToList();

                                foreach (var empItemFilesGroupKey in empCardLogFiles) {
                                    var groupShift = shiftGroups?.FirstOrDefault(a => a.Emp_No == empItemFilesGroupKey.Key.Card_No);
                                    short shiftNumber = (short)(groupShift == null ? -1 : groupShift.ShiftNumber);

                                    var dayWorkItem = new DtoEmployeeDateWorkInfo();
                                    dayWorkItem.Card_No = empItemFilesGroupKey.Key.Card_No;
                                    dayWorkItem.Act_Date = empItemFilesGroupKey.Key.Log_Date;
                                    dayWorkItem.Act_Shift = (short)(list3.Contains(shiftNumber) ? 1 : shiftNumber);
                                    dayWorkItem.DayStatus = shiftNumber != (short)DayStatusCalenEnumeration.Friday && list3.Contains(shiftNumber) ? (DayStatusCalenEnumeration)shiftNumber : DayStatusCalenEnumeration.Absence;
                                    dayWorkItem.DayStatusEmployeeWorkProgram = shiftNumber != (short)DayStatusCalenEnumeration.Friday && list3.Contains(shiftNumber) ? (DayStatusEmployeeWorkProgramEnumeration)shiftNumber : DayStatusEmployeeWorkProgramEnumeration.Absence;
                                    dayWorkItem.DataFiles = ToCalculationDataFileArrayFromDataFile(empItemFilesGroupKey.ToArray());
                                    var item = dayWorkItem;

                                    resultReturn.Add(item);
                                }
                            }
                            return resultReturn;
                        }
                    }
                }
            }

            // Unlike includeRefuse, this test is true when any bit of Synthetic is set. The flags
            // passed to the configuration below are tested the same way.
            LoadTypeEnumeration loadType = ((typeOfDataFile & DataFileTypeEnumeration.Synthetic) != 0)
                ? LoadTypeEnumeration.SyntheticData
                : LoadTypeEnumeration.NormalData;

            var autoCalculationFlag = (typeOfDataFile & DataFileTypeEnumeration.automaticCalculation) != 0;

            var con = new DataOrganizerConfiguration(includeRefuse, (typeOfDataFile & DataFileTypeEnumeration.hasTypeZ) != 0, (typeOfDataFile & DataFileTypeEnumeration.hasTypeY) != 0, (typeOfDataFile & DataFileTypeEnumeration.hasTypeD) != 0, (typeOfDataFile & DataFileTypeEnumeration.takeFromDb) != 0, loadType, autoCalculationFlag);

            // WorkData is read only after GatherDataFiles has run. The organizer is disposed once
            // all days have been turned into results.
            using (var dataOrganizer = new DataOrganizer(empCards, startDatePersian, endDatePersian, this.CommandTimeout, con)) {
                dataOrganizer.GatherDataFiles();

                var works = dataOrganizer.WorkData;

                foreach (var work in works) {
                    if (CollectionHelper.IsCollectionNullOrEmpty(work.DataRelatedInfo)) {
                        continue;
                    }

                    foreach (var d in work.DataRelatedInfo) {
                        if (d.PersianDate == null) {
                            continue;
                        }

                        // Days the organizer returns outside the requested range are skipped, with
                        // both bounds inclusive.
                        if (d.PersianDate > endDatePersian || d.PersianDate < startDatePersian) {
                            continue;
                        }

                        // This branch is reached only when shiftNumbers is non-empty, so the first
                        // operand is always false here. Days with no shift information still pass
                        // the shift filter.
                        if (!CollectionHelper.IsCollectionNotNullOrEmpty(shiftNumbers) || d.ShiftInfo == null || shiftNumbers.Contains(d.ShiftInfo.ShiftNumber)) {
                            var list1 = new List<WorkDataDataFileInfo>();
                            foreach (WorkDataDataFileInfo workDataDataFileInfo in d.DataFiles ?? (new WorkDataDataFileInfo[0])) {
                                // In independent mode, each day is clipped to the startTime to
                                // endTime window, so 20:00 on day 2 is rejected when endTime is
                                // 1020. Otherwise the window runs continuously from
                                // securityStartTime to securityEndTime, so the same entry is kept.
                                if (applyTimeIndependently) {
                                    if (workDataDataFileInfo.PersianDate < startDatePersian || workDataDataFileInfo.PersianDate > endDatePersian || workDataDataFileInfo.LogTime < startTime || workDataDataFileInfo.LogTime > endTime) {
                                        continue;
                                    }
                                }
                                else {
                                    if (workDataDataFileInfo.PersianDate.Add(workDataDataFileInfo.LogTimeSpan) < securityStartTime) {
                                        continue;
                                    }

                                    if (workDataDataFileInfo.PersianDate.Add(workDataDataFileInfo.LogTimeSpan) > securityEndTime) {
                                        continue;
                                    }
                                }

                                // Manual entries are dropped only when manualDataFile is set.
                                if (manualDataFile && workDataDataFileInfo.ManualId != null) {
                                    continue;
                                }

                                if (deviceIds != null) {
                                    if (deviceIds.Any()) {
                                        if (workDataDataFileInfo.ManualId == null || deviceIds.Contains(workDataDataFileInfo.ManualId.Value) == false) {
                                            continue;
                                        }
                                    }
                                }

                                // The && operators bind before ||, so includeRefuse alone admits
                                // the entry. Otherwise each log-type group must either have its
                                // flag set or not contain the entry's LogType.
                                if (includeRefuse || (typeOfDataFile.HasFlag(DataFileTypeEnumeration.TypeA) || !signs.Contains(workDataDataFileInfo.LogType)) && (typeOfDataFile.HasFlag(DataFileTypeEnumeration.TypeB) || !signs2.Contains(workDataDataFileInfo.LogType)) && (typeOfDataFile.HasFlag(DataFileTypeEnumeration.TypeC) || !signs3.Contains(workDataDataFileInfo.LogType)) && (typeOfDataFile.HasFlag(DataFileTypeEnumeration.TypeD) || workDataDataFileInfo.LogType != 0) && (typeOfDataFile.HasFlag(DataFileTypeEnumeration.TypeE) || workDataDataFileInfo.LogType != 31 && workDataDataFileInfo.LogType != 32)) {
                                    list1.Add(workDataDataFileInfo);
                                }
                            }

                            // A day whose entries were all filtered out produces no result.
                            if (list1.Any()) {
                                var dayWorkItem = new DtoEmployeeDateWorkInfo();
                                dayWorkItem.Card_No = work.Emp_No;

                                dayWorkItem.Act_Date = d.PersianDate.ToShortDateInt();

                                // When shift or MorMam information is missing, the numeric value
                                // of Friday is stored instead of null.
                                dayWorkItem.Act_Shift = (short)(d.ShiftInfo?.ShiftNumber ?? (short)DayStatusCalenEnumeration.Friday);
                                dayWorkItem.Mor_Mam = (short)(d.MorMamInfo?.MorMam ?? (short)DayStatusCalenEnumeration.Friday);

                                // Day statuses are copied from the organizer as they are, without
                                // the list3 mapping used on the other path.
                                dayWorkItem.DayStatus = d.DayStatus;

                                dayWorkItem.DayStatusEmployeeWorkProgram = d.DayStatusEmployeeWorkProgram;

                                dayWorkItem.DataFiles = ToCalculationDataFileArrayFromWorkData(list1.ToArray());
                                var item = dayWorkItem;

                                resultReturn.Add(item);
                            }
                        }
                    }
                }
            }
            // The results hold one entry per employee per qualifying organized day, added in the
            // order the organizer returns them.
            return resultReturn;
        }
    }
}
