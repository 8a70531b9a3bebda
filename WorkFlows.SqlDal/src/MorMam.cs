/*
 * Handles MOR_MAM records of an employee. It checks date overlap and saves and deletes records
 * through WFService. It sums requested time with stored procedure WF_UsedMorMam or with inline SQL
 * over MOR_MAM. The RequestRow overload of Insert first lets an approval row from
 * RequestParallelApproval override the request's dates, then hands off to the value-based Insert,
 * which calls MorMamSave. Both yearly sums count from the first day of the current Persian year
 * and return null on any error.
 */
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
    public partial class MorMam : BaseDAL
    {
        public MorMam(WorkFlowsDatabase owner)
            : base(owner)
        {
        }

        /// <summary>
        /// Passes 0 as the last argument of MorMamCheckOverlap, and returns 0 when the service
        /// gives null.
        /// </summary>
        public long GetDataByEmpNo(DateTime fromDate, DateTime toDate, int empNo)
        {
            return WFService.MorMamCheckOverlap(empNo, fromDate, toDate, 0).GetValueOrDefault();
        }


        /// <summary>
        /// duration and msg are outputs. When the approval row has both Duration and StartDate,
        /// StartDate replaces the request's start. A positive duration then sets EndDate to start
        /// plus duration minus one day, so a start on day 10 with duration 3 ends on day 12. A
        /// Duration that fails to parse sets duration to 0 and leaves EndDate as it was.
        /// </summary>
        public DtoMor_Mam Insert(RequestRow reqInfo, ref int duration, ref string msg)
        {
            var numberOfDayTimeDurationRow = WorkFlowsDatabase.Instance.RequestParallelApproval.GetApprove(reqInfo.RequestId);
            if (numberOfDayTimeDurationRow != null && !(numberOfDayTimeDurationRow["Duration"] is DBNull) && !(numberOfDayTimeDurationRow["StartDate"] is DBNull))
            {
                int.TryParse(numberOfDayTimeDurationRow["Duration"].ToString(), out duration);
                reqInfo.StartDate = Convert.ToDateTime(numberOfDayTimeDurationRow["StartDate"]);
                if (duration > 0) reqInfo.EndDate = reqInfo.StartDate.AddDays(duration - 1);
            }
            // Without an EndDate nothing is saved and null is returned.
            if (reqInfo.EndDate != null)
            {
                // CardNo goes in as typ and Description as babat, while requested keeps its
                // default of 0. After a save, duration is overwritten with the saved record's
                // StandardRequestedInDays.
                var retval = Insert(reqInfo.EmpNo,
                    reqInfo.StartDate.ToPersianDateInt(),
                    reqInfo.EndDate.Value.ToPersianDateInt(),
                    reqInfo.CardNo, reqInfo.Description, ref msg);
                if (retval != null)
                    duration = retval.StandardRequestedInDays;
                return retval;
            }
            return null;
        }

        /// <summary>
        /// The dates are integers in the form ToPersianDateInt produces. An exception from
        /// MorMamSave becomes a null return with its error text in msg, so callers must check for
        /// null.
        /// </summary>
        public DtoMor_Mam Insert(int empNo, int persianIntSDate, int? persianIntEdate, Int16 typ, string babat, ref string msg, int requested = 0)
        {
            var morMamData = new DtoMor_Mam()
            {
                Emp_No = empNo,
                Babat = babat,
                E_Date = persianIntEdate,
                S_Date = persianIntSDate,
                Requested = requested,
                Type = typ
            };

            try
            {
                return this.WFService.MorMamSave(morMamData);
            }
            catch (Exception exp)
            {
                msg = this.GetExeptionError(exp);
                return null;
            }
        }

        public double UsedMorMam(int empNo, int typ, DateTime sDate, DateTime eDate)
        {
            object sumUsedMorMam = this.ExecuteScalar("WF_UsedMorMam", empNo, typ, sDate, eDate);
            // DBNull gives an empty string from ToString, so a sum with no matching rows returns 0
            // rather than failing in Convert.
            if (sumUsedMorMam.ToString() != "")
            {
                return Convert.ToDouble(sumUsedMorMam);
            }

            return 0;
        }

        /// <summary>
        /// Bulk-deletes every record that matches the employee, the type, and the exact start and
        /// end dates. A FaultException whose first error status is 5522 also counts as success. Any
        /// other failure returns false.
        /// </summary>
        public bool Delete(int empNo, Int16 type, int sDatePersian, int eDatePersian)
        {
            try
            {
                var request = new ServicePredicateBuilder<DtoMor_Mam>
                {
                    Criteria = Criteria<DtoMor_Mam>.True()
                                    .And(c => c.Emp_No, OperatorEnum.Equal, empNo)
                                    .And(c => c.Type, OperatorEnum.Equal, type)
                                    .And(c => c.S_Date, OperatorEnum.Equal, sDatePersian)
                                    .And(c => c.E_Date, OperatorEnum.Equal, eDatePersian)
                };
                this.WFService.MorMamBulkDelete(request);
                return true;
            }
            catch (Exception exp)
            {
                if (exp is FaultException<Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation> faultException)
                {
                    return (faultException.Detail.GetErrors()).First() == (OperationResultStatus)5522;
                }
                return false;
            }
        }

        /// <summary>
        /// Sums REQUESTED over records with Type 57 and Inc_Type 2 for the employee. It converts
        /// each value to minutes with dbo.Time2Min and the total back with dbo.Min2Time. cnt gives
        /// the number of matched records. The start date must be strictly after the first day of
        /// the current Persian year, so a record starting on that day is not counted.
        /// </summary>
        public DataRow SumTimeRequestedInYear(int empNo)
        {
            try
            {
                var year = PersianDateTime.Now;
                year = new PersianDateTime(year.Year, 1, 1);
                int sdatePersian = year.ToShortDateInt();
                string strSql = "SELECT dbo.Min2Time(SUM(dbo.Time2Min(mm.REQUESTED))) sumTime,count(1) cnt FROM MOR_MAM mm WHERE mm.[Type]=57 AND mm.Inc_Type=2 AND " +
                    $"mm.EMP_NO={empNo} AND " +
                    $"mm.S_DATE >{sdatePersian}"; ;
                return ExecuteDataRow(CommandType.Text, strSql);
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// The same sum as SumTimeRequestedInYear, but over Inc_Type up to 5 other than 2, with
        /// E_DATE not 0, and returned in column sumOther.
        /// </summary>
        public DataRow SumOtherMorMamInYear(int empNo)
        {
            try
            {
                var year = PersianDateTime.Now;
                year = new PersianDateTime(year.Year, 1, 1);
                int sdatePersian = year.ToShortDateInt();
                string strSql = @"SELECT dbo.Min2Time(SUM(dbo.Time2Min(mm.REQUESTED))) sumOther,count(1) cnt FROM MOR_MAM mm WHERE 
   mm.INC_TYPE<=5 AND 
   mm.INC_TYPE<>2 AND 
   mm.E_DATE<>0 AND " +
                    $"  mm.EMP_NO={empNo} AND " +
                    $"  mm.S_DATE >{sdatePersian}";
                return ExecuteDataRow(CommandType.Text, strSql);
            }
            catch (Exception ex)
            {
                return null;
            }
        }
    }
}
