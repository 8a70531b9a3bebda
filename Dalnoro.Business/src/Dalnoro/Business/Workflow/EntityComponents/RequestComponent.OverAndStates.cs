/*
 * These members of the partial RequestComponent wrap other components for several jobs: overtime
 * entry, out-of-work overtime, employee group rows, hourly overlap checks, attendance status
 * records, and request state and revoke writes. Each helper builds its child component on this
 * instance's Context and Transaction, so those writes join the caller's transaction, and disposes
 * it when the using block ends. The bool methods that take a ref msg catch every exception, put
 * the handler text in msg and return false instead of throwing. Request state writes go through
 * requestBusinessObject, and the revoke path checks the cached user before writing.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Dalnoro.Common;
using System.Data.SqlTypes;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.WorkflowDto;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.WorkflowDefinitions;
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions.WF;
using Dalnoro.Common.Predicate;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Business.Shared.Cache;
using MD.PersianDateTime;

namespace Dalnoro.Business.Workflow.EntityComponents
{
    public partial class RequestComponent : Dalnoro.EntityComponents.BaseComponent
    {
        /// <summary>
        /// Returns true when OversComponent.InsertOver yields a non-empty list. msg is replaced
        /// only when the first item is non-null, so otherwise the caller's text stays. A null or
        /// empty list returns false and leaves msg as it was.
        /// </summary>
        public bool InsertOver(ref string msg, int empNo, DateTime startDate, DateTime endDate, int? overTime, int? afterTime = null, int? prevTime = null)
        {
            try
            {
                // The filter selects employee summary rows whose Emp_No equals empNo.
                var predicate = ServicePredicateBuilder<EmployeeSummaryInformation>.Parse("Emp_No", OperatorEnum.EqualTo, empNo);

                using (var oversComponent = new OversComponent(Context,Transaction))
                {
                    // This method passes a null serialNo on every call.
                    int? serialNo = null;
                    // The arguments here are ordered prevTime, serialNo, afterTime, which differs
                    // from this method's own parameter order.
                    var lst = oversComponent.InsertOver(predicate, startDate, endDate, overTime, prevTime, serialNo, afterTime);
                    if (lst.IsCollectionNotNullOrEmpty())
                    {
                        var dto = lst.FirstOrDefault();
                        if (dto != null)
                        {
                            msg = dto.Message();
                        }
                        return true;
                    }
                    return false;
                }
            }
            catch (Exception ex)
            {
                msg = ex.ToHandlerMessage();
                return false;
            }

        }

        /// <summary>
        /// Follows the same result and msg rules as InsertOver, but overTime is required here, and
        /// no before or after times are passed.
        /// </summary>
        public bool SaveOverOutOfWork(ref string msg, int empNo, DateTime startDate, DateTime endDate, int overTime)
        {
            try
            {
                var predicate = ServicePredicateBuilder<EmployeeSummaryInformation>.Parse("Emp_No", OperatorEnum.EqualTo, empNo);
                using (var oversComponent = new OversComponent(Context,Transaction))
                {
                    var dtoOverSaveResultLst = oversComponent.SaveOverOutOfWork(predicate, startDate, endDate, overTime);
                    if (dtoOverSaveResultLst.IsCollectionNotNullOrEmpty())
                    {
                        var dto = dtoOverSaveResultLst.FirstOrDefault();
                        if (dto != null)
                        {
                            msg = dto.Message();
                        }
                        return true;
                    }
                    return false;
                }
            }
            catch (Exception ex)
            {
                msg = ex.ToHandlerMessage();
                return false;
            }

        }

        /// <summary>
        /// This method has no try/catch, so failures from Insert reach the caller. It returns true
        /// only when Insert gives back a non-empty collection.
        /// </summary>
        public bool InsertEmpGrps(int empNo, DateTime date, short grpNo, int dayCount)
        {
            using (var empComponent = new Dalnoro.EntityComponents.EmployeeComponent(Context,Transaction))
            {
                var obj = new EmpGrp();
                obj.Emp_No = empNo;
                // The date is stored in the form produced by ToY4MDate, not as a DateTime.
                obj.Date = date.ToY4MDate();
                obj.Day_Count = dayCount;
                obj.Grp_No = grpNo;
                return empComponent.Insert(obj).IsCollectionNotNullOrEmpty();
            }
        }

        /// <summary>
        /// تست کردن حضور ساعتی و مرخصی ساعتی که با هم تداخل نداشته باشند از جمله کار اضافی
        /// </summary>
        public long MorMamCheckOverlap(int employeeNumber, DateTime startDate, DateTime endDate)
        {
            using (var morMamComponent = new MorMamComponent(Context,Transaction))
            {
                // Both bounds are turned into Persian-calendar integers before the check, and the
                // check uses the MorStartMorEnd_MamStartMamEnd table option.
                var t = new PersianDateTime(startDate).ToInt();
                var result =
                    morMamComponent.MorMamCheckOverlap(employeeNumber, t, new PersianDateTime(endDate).ToInt(),
                        (int) MorMamOverlapTables.MorStartMorEnd_MamStartMamEnd);
                // A null result from the check becomes 0.
                return result.GetValueOrDefault();
            }
        }

        public bool UpdateTimeStatus(DateTime startDate, short StartTime, short endTime, int empNo, ref short cardNo, ref DtoDataFile dtoDataFile, int? duration, ref string msg)
        {
            try
            {
                // dtoDataFile is replaced first, so the caller sees the new value even when the
                // method returns false.
                dtoDataFile = GetEmployeeWorkflowSetting(empNo, startDate, StartTime);
                if (dtoDataFile == null)
                {
                    // When no setting is found, cardNo is reset to 0 and nothing is inserted.
                    cardNo = 0;
                    return false;
                }

                // This builds one attendance record. Equip_No comes from the incoming cardNo, and
                // a null duration is stored as 0.
                var lst = new List<AttendanceInformation>();
                lst.Add(new AttendanceInformation
                {
                    Emp_No = dtoDataFile.Emp_No,
                    Date = dtoDataFile.Date,
                    Time = dtoDataFile.Time,
                    Equip_No = cardNo,
                    Status = dtoDataFile.Status,
                    Duration = duration.GetValueOrDefault(),
                    Input_Source = dtoDataFile.Input_Source
                });

                using (var dataFileComponent = new DataFileComponent(Context,Transaction))
                {
                    var res = dataFileComponent.InsertAllData(lst);
                }

                // true only means InsertAllData returned without throwing. Its result does not
                // affect the return value.
                return true;
            }
            catch (Exception ex)
            {

                msg = ex.ToHandlerMessage();
                return false;
            }
        }

        /// <summary>
        /// Returns the first workflow summary whose Emp_No matches, or null when there is none.
        /// </summary>
        private WorkflowEmployeeSummaryInformation GetWorkflowEmployeeSummary(int empNo)
        {
            using (var workflowEmployeeComponent = new WorkflowEmployeeComponent(Context,Transaction))
            {
                var predicate = ServicePredicateBuilder<WorkflowEmployeeSummaryInformation>.Parse("Emp_No", OperatorEnum.EqualTo, empNo);
                return workflowEmployeeComponent.Select(predicate).FirstOrDefault();
            }
        }

        /// <summary>
        /// ثبت وضعیت درخواست
        /// </summary>
        public int InsertRequestState(int requestId, AcceptCodeEnum stateId, long ChangeEmp_No)
        {
            return requestBusinessObject.RequestStateInsert(requestId, stateId, ChangeEmp_No);
        }

        /// <summary>
        /// ثبت درخواست ابطال و لغو ابطال
        /// </summary>
        /// <param name="requestId">شماره درخواست لغو یا ابطال</param>
        public int InsertRevokeAndCancelRevokeRequest(int requestId, AcceptCodeEnum acceptCode)
        {
            using (var accountComponent = new AccountComponent(Context, Transaction))
            {
                var uc = accountComponent.GetUserCache();
                // A null cache or a negative AccountId returns the UnAauthorized code and writes
                // nothing. A null AccountId passes this test, because the lifted comparison gives
                // false.
                if (uc == null || uc.AccountId < 0)
                {
                    return (int)BussinessOperations.UnAauthorized;
                }

                // A CancelRevoke code is written as given, to the request and as its state. Any
                // other code is a revoke: the request is written with Revoked and its state with
                // WaitForRevoke. The returned value is the state insert's result, not this call's.
                var isCancelRevoke = acceptCode == AcceptCodeEnum.CancelRevoke;
                var result = requestBusinessObject.InsertRevokeAndCancelRevokeRequest(requestId, isCancelRevoke ? acceptCode : AcceptCodeEnum.Revoked);
                // The changer id is AccountId, so a null AccountId is recorded as 0.
                return InsertRequestState(requestId, isCancelRevoke ? acceptCode : AcceptCodeEnum.WaitForRevoke, uc.AccountId.GetValueOrDefault());
            }
        }

        public bool InvertIsWardenCheck(int requestId)
        {
            var filter = new RequestFilter();
            filter.RequestIdLst = new List<int>();
            filter.RequestIdLst.Add(requestId);
            // Select counts the requests that match a filter holding only requestId. A count of
            // zero or less returns false before the business object is called.
            var cnt = Select(filter);
            if (cnt <= 0)
            {
                return false;
            }
            return requestBusinessObject.InvertIsWardenCheck(requestId);
        }

        public List<DtoRequestsInProgressForManagers> StatisticsRequestsInProgressForManagers()
        {
            var serverDateTime = ServerDateTime;
            var now = DateTime.Now;
            // Both the server time and the local DateTime.Now are passed. AddMonths(0) leaves now
            // unchanged.
            return requestBusinessObject.StatisticsRequestsInProgressForManagers(serverDateTime, now.AddMonths(0));
        }
   }
}
