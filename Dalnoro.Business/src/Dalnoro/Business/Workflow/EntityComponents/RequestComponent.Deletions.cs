/*
 * Deletes three kinds of attendance records for one employee: the data-file entry at the last
 * published exit, overtime above the required amount over a date range, and a Mor_Mam record. Each
 * method builds either a record list or a criteria predicate and passes it to a separate
 * component. That component is created with this component's ModuleUnitAccess and OperationUserId
 * and is disposed by a using block. Errors are caught and returned as a bool, not rethrown.
 */
#region Using Directives
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Transactions;
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.ExternalResouces;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.ServiceShared;
using System.ServiceModel;
using Newtonsoft.Json;
#endregion

namespace Dalnoro.Business.Workflow.EntityComponents
{
    public partial class RequestComponent : BaseComponent
    {
       
        /// <summary>
        /// حذف اضافه و کسر کار
        /// </summary>
        public bool DeleteDataFile(DateTime date, Int16 time, int empNo, ref string msg)
        {
            try
            {
                // With no published exit there is nothing to remove, so the request still counts
                // as successful.
                var lastExit = GetLastExitPublish(this, empNo, date, time);//آخرین خروج منتشر شده
                if (lastExit == null)
                    return NonBlockingConstants.SuccessRequest;

                //حذف

                var attendanceInformationList = new List<AttendanceInformation>();
                var attItem = new AttendanceInformation();
                // The removal record carries the date as a Persian integer, while the time
                // argument only serves to find the last exit.
                attItem.AttDate = date.ToPersianInt();
                attItem.EmpNo = empNo;
                // The time comes from the found exit, not from the caller's time, so the record
                // removed is that exit's entry.
                attItem.Time = lastExit.Time;
                attItem.OprtionId = NonBlockingConstants.ExtraLessRequestOptionO;
                attendanceInformationList.Add(attItem);

                using (DataFileComponent dataFileComponent = new DataFileComponent(this.ModuleUnitAccess, this.OperationUserId))
                {
                    dataFileComponent.RemoveAttendance(attendanceInformationList);
                }
                return NonBlockingConstants.SuccessRequest;

            }
            catch (Exception exp)
            {
                // The exception text goes back through msg, so callers should read msg only when
                // the result is FailedRequest.
                msg = exp.Message;
                return NonBlockingConstants.FailedRequest;
            }
        }

        /// <summary>
        /// حذف کارکرد بیشتر از میزان موظفی
        /// </summary>
        /// <param name="empNo"> شماره شخصی</param>
        /// <param name="startDate"> از تاریخ میلادی</param>
        /// <param name="endDate">تا تاریخ میلادی</param>
        public bool DeleteOver(int empNo, DateTime startDate, DateTime endDate)
        {
            try
            {
                var sPredicate = new ServicePredicateBuilder<EmployeeSummaryInformation>();
                // The predicate filters by employee alone; the date range is passed separately,
                // converted to Persian dates.
                sPredicate.Criteria = new Criteria<EmployeeSummaryInformation>().And(c => c.Emp_No, OperatorEnum.Equal, empNo);
                using (var workFlowEntityComponent = new OversComponent(this.ModuleUnitAccess, this.OperationUserId))
                    workFlowEntityComponent.DeleteOver(sPredicate, startDate.ToPersian(), endDate.ToPersian());
                return NonBlockingConstants.SuccessRequest;
            }
            catch
            {
                // Every exception is swallowed here without a message, so the caller only sees the
                // failure flag.
                return NonBlockingConstants.FailedRequest;
            }
        }

        /// <summary>
        /// حذف مرخصی استحقاقی از پرسنل
        /// </summary>
        public bool DeleteMorMam(int empNo, Int16 type, int sDatePersian, int eDatePersian)
        {
            try
            {
                var sPredicate = new ServicePredicateBuilder<Mor_Mam>();
                // All four fields must match exactly, so a record with the same employee and type
                // but a different start or end date is not deleted.
                sPredicate.Criteria = new Criteria<Mor_Mam>().And(c => c.Emp_No, OperatorEnum.Equal, empNo)
                   .And(c => c.Type, OperatorEnum.Equal, type)
                   .And(c => c.S_Date, OperatorEnum.Equal, sDatePersian)
                   .And(c => c.E_Date, OperatorEnum.Equal, eDatePersian);

                using (var morMamComponent = new MorMamComponent(this.ModuleUnitAccess, this.OperationUserId))
                    morMamComponent.Delete(sPredicate);
                return NonBlockingConstants.SuccessRequest;

            }
            catch (Exception exp)
            {
                // The catch returns true only for a FaultException whose first status is
                // UnConfirmedDependency; any other exception yields false.
                var fx = exp as FaultException<OperationResultInformation>;
                var operationResultStatus = (fx != null &&
                    fx.Detail.OperationResultStatusList.First() == OperationResultStatus.UnConfirmedDependency);
                return operationResultStatus;
            }

        }
    }
}
