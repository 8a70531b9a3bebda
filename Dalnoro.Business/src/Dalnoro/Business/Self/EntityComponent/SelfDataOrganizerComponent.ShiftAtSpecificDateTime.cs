/*
 * Finds the shift one employee should work on a given Persian date, or on the earliest date when
 * none is given. It checks the employee cache first, then asks GetEmployeeAtDateTimeInfos for that
 * day's status. It returns an empty DTO as soon as data is missing or the day is a holiday.
 * Otherwise it fills the day's shift from group formats or the employee's own formats, depending
 * on employee type. It then adds the fixed shift from BuildShiftInfo and whether that shift
 * started on an earlier day. All three repositories are opened together and shared by the lookups
 * until the method returns.
 */
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.SelfDto;
using MD.PersianDateTime;

namespace Dalnoro.Business.Self.EntityComponent
{
    /// <summary>
    /// سازمان دهنده عملیات جمع آوری اطلاعات مربوط به پنل من
    /// </summary>
    public partial class SelfDataOrganizerComponent : SelfBaseComponent
    {
        /// <summary>
        /// Only an unknown employee throws a DataOrganizerException; every other missing-data case
        /// returns a DTO with fewer fields set. shiftTolerance is passed unchanged to
        /// GetEmployeeAtDateTimeInfos.
        /// </summary>
        public DtoSelfDataOrganizerEmployeeShiftInfoInSpecificDateTime GetShiftAtSpecificDateTimeWithoutException(int employeeNumber, PersianDateTime? datePersian,int shiftTolerance=0)
        {
            using (var employeeRepository = Factory.CreateEmployeeComponentRead())
            using (var shiftRepository = Factory.CreateShiftComponentRead())
            using (var groupRepository = Factory.CreateGroupComponentRepositoryRead())
            {
                // The employee must be in the cache, have Sys_Active set and SelfInfo.IsMehman
                // false; its Emp_Type later picks the branch.
                var employee =
                  CacheRepository.EmployeeCache.FirstOrDefault(
                      row => row.Emp_No == employeeNumber && row.Sys_Active && !row.SelfInfo.IsMehman);
                if (employee == null) throw new DataOrganizerException(OperationResultStatus.SelfEmployeeNotFound);
                var empList = new List<int>();
                empList.Add(employeeNumber);
                // A null date becomes PersianMinDateTime, and datePersian == null is also passed
                // on, so the callee can tell a real date from this default.
                var myDate = (datePersian == null) ? DalnoroConstant.PersianMinDateTime : datePersian.Value;
                // employeeRepository is passed in, so this call must stay inside the using block
                // that opens it.
                var e = GetEmployeeAtDateTimeInfos(empList, myDate, datePersian == null, true, true, true, employeeRepository, shiftTolerance);
                var infoDto = new DtoSelfDataOrganizerEmployeeShiftInfoInSpecificDateTime();

                // With no info for the employee, the caller gets a DTO with every property left at
                // its default.
                if (CollectionHelper.IsCollectionNullOrEmpty(e))
                {
                    return infoDto;
                }

                var empInfo = e.First();
                // On a holiday the DTO stays empty, even if a shift would otherwise be found.
                if (empInfo.IsHoliday)
                {
                    return infoDto;
                }

                // PashtibanSayer employees get their shift through group membership on that one
                // day, so the interval starts and ends at the same short date. All other types
                // read their own standard formats.
                if ((EmployeeTypeEnum)employee.Emp_Type == EmployeeTypeEnum.PashtibanSayer)
                {
                    var empInfoGroup = employeeRepository.GetEmployeeGroupsInInterval(empList, myDate.ToShortDateInt(), myDate.ToShortDateInt()).FirstOrDefault();
                    if (empInfoGroup == null) return infoDto;
                    var shiftNumbers = new List<short>();
                    shiftNumbers.Add(empInfoGroup.ShiftNo);
                    var grpInfo = groupRepository.GetShiftStandardFormats(shiftNumbers, myDate, myDate);
                    if (CollectionHelper.IsCollectionNullOrEmpty(grpInfo)) return infoDto;
                    var shiftNo = grpInfo.First().ShiftNo;
                    // Numbers 390 to 393 get a DTO with only ShiftNo set and skip the repository.
                    // A number such as 120 is looked up and copied in full.
                    if (shiftNo > 389 && shiftNo <= 393)
                    {
                        var shiftInfo = new DtoSelfDataOrganizerShiftInfo();
                        shiftInfo.ShiftNo = shiftNo;
                        infoDto.ShiftInfoInSpecificDay = shiftInfo;
                    }
                    else
                    {
                        var shiftEntity = shiftRepository.FirstOrDefault(SelfShiftProperty.ShiftNo == shiftNo);
                        if (shiftEntity != null)
                        {
                            var shiftInfo = new DtoSelfDataOrganizerShiftInfo();
                            shiftInfo.ShiftNo = shiftEntity.ShiftNo;
                            shiftInfo.TimeIn = shiftEntity.TimeIn;
                            shiftInfo.TimeOut = shiftEntity.TimeOut;
                            shiftInfo.ShiftName = shiftEntity.ShiftName;
                            // This expects a cache row for every shift the repository returns,
                            // because First throws on an empty sequence.
                            shiftInfo.Color = shiftRepository.GetShiftCaches(x => x.Shift_No == shiftEntity.ShiftNo).First().Color;
                            shiftInfo.IsNightShift = shiftEntity.IsNightShift;
                            shiftInfo.IsProjectShift = shiftEntity.IsProjectShift;
                            shiftInfo.TimeInWork = shiftEntity.TimeInWork;
                            shiftInfo.TimeOutWork = shiftEntity.TimeOutWork;
                            shiftInfo.TotalWorkDuration = shiftEntity.TotalWorkDuration;
                            shiftInfo.HasImpose = shiftEntity.HasImpose;
                            infoDto.ShiftInfoInSpecificDay = shiftInfo;
                        }
                    }
                }
                else
                {
                    // Only the first returned format is used; an empty result leaves
                    // ShiftInfoInSpecificDay null.
                    var empInfoGroup = employeeRepository.GetEmpShiftStandardFormats(empList, myDate, myDate);
                    if (CollectionHelper.IsCollectionNullOrEmpty(empInfoGroup)) return infoDto;
                    var shiftNo = empInfoGroup.First().ShiftNo;

                    if (shiftNo > 389 && shiftNo <= 393)
                    {
                        var shiftInfo = new DtoSelfDataOrganizerShiftInfo();
                        shiftInfo.ShiftNo = shiftNo;
                        infoDto.ShiftInfoInSpecificDay = shiftInfo;
                    }
                    else
                    {
                        var shiftEntity = shiftRepository.FirstOrDefault(SelfShiftProperty.ShiftNo == shiftNo);
                        if (shiftEntity != null)
                        {
                            var shiftInfo = new DtoSelfDataOrganizerShiftInfo();
                            shiftInfo.ShiftNo = shiftEntity.ShiftNo;
                            shiftInfo.TimeIn = shiftEntity.TimeIn;
                            shiftInfo.TimeOut = shiftEntity.TimeOut;
                            shiftInfo.ShiftName = shiftEntity.ShiftName;
                            shiftInfo.Color = shiftRepository.GetShiftCaches(x => x.Shift_No == shiftEntity.ShiftNo).First().Color;
                            shiftInfo.IsNightShift = shiftEntity.IsNightShift;
                            shiftInfo.IsProjectShift = shiftEntity.IsProjectShift;
                            shiftInfo.TimeInWork = shiftEntity.TimeInWork;
                            shiftInfo.TimeOutWork = shiftEntity.TimeOutWork;
                            shiftInfo.TotalWorkDuration = shiftEntity.TotalWorkDuration;
                            shiftInfo.HasImpose = shiftEntity.HasImpose;
                            infoDto.ShiftInfoInSpecificDay = shiftInfo;
                        }
                    }
                }

                // The range here is 390 to 395, wider than the branch tests. For example, 394 is
                // loaded from the repository and then renamed here. Only 391 to 394 get fixed
                // names, so 390 and 395 keep whatever name they had.
                if (infoDto.ShiftInfoInSpecificDay != null && infoDto.ShiftInfoInSpecificDay.ShiftNo >= 390 && infoDto.ShiftInfoInSpecificDay.ShiftNo <= 395)
                {
                    if (infoDto.ShiftInfoInSpecificDay.ShiftNo == 391)
                        infoDto.ShiftInfoInSpecificDay.ShiftName = "تعطیل رسمی";
                    if (infoDto.ShiftInfoInSpecificDay.ShiftNo == 392)
                        infoDto.ShiftInfoInSpecificDay.ShiftName = "تعطیل";
                    if (infoDto.ShiftInfoInSpecificDay.ShiftNo == 393)
                        infoDto.ShiftInfoInSpecificDay.ShiftName = "تعطیل خاص";
                    if (infoDto.ShiftInfoInSpecificDay.ShiftNo == 394)
                        infoDto.ShiftInfoInSpecificDay.ShiftName = "تعطیل شیفت";
                }

                // Without a fixed shift, the caller still gets ShiftInfoInSpecificDay but no
                // ShiftTobeInPosition or ShiftNo.
                if (empInfo.IsHoliday || empInfo.ShiftInfoFixed == null) return infoDto;
                infoDto.ShiftTobeInPosition = BuildShiftInfo(shiftRepository, empInfo.ShiftInfoFixed);

                // The top-level ShiftNo always copies the fixed shift, not the day's shift found
                // above.
                infoDto.ShiftNo = infoDto.ShiftTobeInPosition.ShiftNo;

                // This compares only the short-date integers, so the time of day does not matter.
                // If Egn_Date's short date is smaller than myDate's, the result is true; on the
                // same day it is false.
                infoDto.IsInPreviousDay = empInfo.Egn_Date.ToShortDateInt() < myDate.ToShortDateInt();
                return infoDto;
            }
        }
    }
}
