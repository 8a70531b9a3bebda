/*
 * Wraps WFService calls for an employee's overtime records behind per-employee methods. Reads,
 * deletes and the summary build a criteria on Emp_No through ServicePredicateBuilder and pass it
 * with a date interval, while the save methods pass the employee number directly. Save methods
 * report failure by returning false and putting a resource message or exception text into the ref
 * msg, whereas the two delete methods catch every exception and return false with no message.
 * GetWorkParameter checks a proposed overtime duration against each day's limit that the service
 * returns.
 */
using Dalnoro.Common.Predicate;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.SharedConcepts.Resources;
using WorkFlows.Tools;
using DalnoroDefinitions = Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace WorkFlows.SqlDal
{
    public class Overs : BaseDAL
    {
        public Overs(WorkFlowsDatabase owner) : base(owner)
        {
        }

        /// <summary>
        /// The criteria starts from True() and ANDs Emp_No == empNo, so the service filters to this
        /// one employee within sdate..edate and the list holds whatever it returns for that
        /// interval.
        /// </summary>
        public List<DtoOver> GetListByEmpNo(int empNo, DateTime sdate, DateTime edate)
        {
            var c = Dalnoro.Common.Predicate.Criteria<DtoEmployeeSummaryInformation>.True().And(row => row.Emp_No, OperatorEnum.Equal, empNo);

            ServicePredicateBuilder<DtoEmployeeSummaryInformation> x = new ServicePredicateBuilder<DtoEmployeeSummaryInformation>()
            {
                Criteria = c
            };

            return WFService.OversGetListForEmployeesInInterval(x, sdate, edate);
        }

        public DtoOver GetDataByEmpNo(int empNo, DateTime sdate, DateTime edate)
        {
            // Only the first entry is used; an empty list gives null and any later entries are
            // ignored.
            return GetListByEmpNo(empNo, sdate, edate).FirstOrDefault();
        }

        public DtoOver GetDataByEmpNo(int empNo, DateTime date)
        {
            // The same date is passed as start and end, so the interval is that single day.
            return GetListByEmpNo(empNo, date, date).FirstOrDefault();
        }

        /// <summary>
        /// Input is normalised before saving: a reversed interval collapses to sdate..sdate, and
        /// any non-positive minute value becomes null. For example, edate before sdate with
        /// overTime 0 saves sdate..sdate with no overtime.
        /// </summary>
        public bool Insert(ref string msg, int empNo, DateTime sdate, DateTime edate, int? overTime, int? afterTime = null, int? prevTime = null)
        {
            try
            {
                if (edate < sdate)
                {
                    edate = sdate;
                }

                if (overTime.HasValue && overTime.Value <= 0)
                {
                    overTime = null;
                }
                if (afterTime.HasValue && afterTime.Value <= 0)
                {
                    afterTime = null;
                }
                if (prevTime.HasValue && prevTime.Value <= 0)
                {
                    prevTime = null;
                }

                // The argument order differs from this method's: prevTime comes before a fixed
                // null, and afterTime goes last.
                var res = WFService.OversSaveForEmployeeInInterval(empNo, sdate, edate, overTime, prevTime, null, afterTime);
                // The service reports save problems by returning entries rather than throwing, so
                // any entry means failure; only the first entry's SaveResult is turned into msg.
                if (res.Any())
                {
                    var item = res.FirstOrDefault();
                    if (item != null)
                    {
                        msg = ErrorMessageResourcesHelper.GetMessageFromResource(item.SaveResult);
                    }
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                // A thrown exception also ends as false, with the exception's text in msg.
                msg = GetExeptionError(ex);
                return false;
            }
        }

        /// <summary>
        /// Result handling is the same as in Insert, but the interval and overTime are passed on as
        /// given, with no reordering or non-positive checks.
        /// </summary>
        public bool SaveOutOfWork(ref string msg, int empNo, DateTime sdate, DateTime edate, int overTime)
        {
            try
            {
                var res = WFService.OversOutOfworkSaveForEmployeeInInterval(empNo, sdate, edate, overTime);
                if (res.Any())
                {
                    var item = res.FirstOrDefault();
                    if (item != null)
                    {
                        msg = ErrorMessageResourcesHelper.GetMessageFromResource(item.SaveResult);
                    }
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                msg = GetExeptionError(ex);
                return false;
            }
        }

        public bool Update(DtoOver dtoOver)
        {
            // Only a record that already has a positive Id is sent; null or new records return
            // false without calling the service.
            if (dtoOver == null || dtoOver.Id <= 0)
            {
                return false;
            }

            // The record is sent as a one-item bulk save. Exceptions are not caught here, and true
            // is returned whenever the call completes.
            WFService.OversSaveBulk(new List<DtoOver>() { dtoOver });

            return true;
        }

        public bool Delete(int empNo, DateTime sdate, DateTime edate)
        {
            try
            {
                ServicePredicateBuilder<DtoEmployeeSummaryInformation> by = new ServicePredicateBuilder<DtoEmployeeSummaryInformation>()
                {
                    Criteria = Dalnoro.Common.Predicate.Criteria<DtoEmployeeSummaryInformation>.True().And(c => c.Emp_No, OperatorEnum.Equal, empNo)
                };

                // The delete is a bulk save over the interval with all four time values null; any
                // exception gives false with no message.
                WFService.OversSaveBulkWithPredicate(by, sdate, edate, null, null, null, null);

                return true;
            }
            catch
            {

                return false;
            }
        }

        public bool DeleteOutOfCard(int empNo, DateTime sdate, DateTime edate)
        {
            try
            {
                ServicePredicateBuilder<DtoEmployeeSummaryInformation> by = new ServicePredicateBuilder<DtoEmployeeSummaryInformation>()
                {
                    Criteria = Dalnoro.Common.Predicate.Criteria<DtoEmployeeSummaryInformation>.True().And(c => c.Emp_No, OperatorEnum.Equal, empNo)
                };

                // Out-of-work records follow the same pattern, with 0 as the time value.
                WFService.OversOutOfworkSaveBulkWithPredicate(by, sdate, edate, 0);

                return true;
            }
            catch
            {

                return false;
            }
        }

        public DtoOverSummaryInfo GetCountOverLab(int empNo, DateTime startDate, DateTime endDate)
        {
            ServicePredicateBuilder<DtoEmployeeSummaryInformation> by = new ServicePredicateBuilder<DtoEmployeeSummaryInformation>()
            {
                Criteria = Dalnoro.Common.Predicate.Criteria<DtoEmployeeSummaryInformation>.True().And(c => c.Emp_No, OperatorEnum.Equal, empNo)
            };
            // The summary is grouped by employee, so with the single-employee criteria the first
            // row, or null if there is none, is the result.
            return WFService.OversCalculateSummaryInfo(by, startDate, endDate, DalnoroDefinitions.GeoupingFieldForOverSumEnumeration.Employee).FirstOrDefault();
        }

        /// <summary>
        /// Returns 0 when durationOverTime fits every day's limit, 1 on missing data or a service
        /// error, and otherwise the first exceeded day's limit in minutes (1 when that limit is 0 or
        /// less). A day whose limit is exactly 1 minute can't be told apart from an error, so callers
        /// should also check errMSG.
        /// </summary>
        public int GetWorkParameter(int empNo, DateTime startDate, DateTime endDate, int durationOverTime, ref string errMSG)
        {
            // Cleared first so that a 0 result always comes with an empty message.
            errMSG = "";

            List<int> lst = new List<int> { empNo };
            var res = WFService.EmployeeGetWorkParameters(lst, startDate, endDate);
            if (!res.Any())
            {
                errMSG = "اطلاعات کارکردی پرسنل یافت نشد";
                return 1;
            }

            // Days are checked in the order returned, and the first error or exceeded day stops
            // the loop.
            foreach (var workParameter in res)
            {
                if (workParameter.ErrorsAndFlags != null && workParameter.ErrorsAndFlags.HasError)
                {
                    errMSG = workParameter.ErrorsAndFlags.GetAllErrorMessages;
                    return 1;
                }

                // MaxDayOver is converted to minutes and compared strictly: with a 120-minute
                // limit, 120 passes and 121 returns 120.
                var maxOverTime = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(workParameter.MaxDayOver);
                if (maxOverTime < durationOverTime)
                {
                    errMSG = $"در تاریخ {workParameter.Date.ToPersianDateFormat()} :: سقف اضافه کار {maxOverTime} ";
                    // A non-positive limit maps to 1, so an exceeded day never yields 0, which is
                    // the success value.
                    return maxOverTime > 0 ? maxOverTime : 1;
                }
            }


            return 0;
        }
    }
}
