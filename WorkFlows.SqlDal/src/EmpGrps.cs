/*
 * Reads employee group data through a stored procedure, records a group change through the
 * workflow service, and checks whether an employee already has a request of a given card on a day
 * or a run of days. The overlap check fetches each day's requests separately from the shared
 * Requests accessor and filters them in memory.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;

namespace WorkFlows.SqlDal
{
    public class EmpGrps : BaseDAL
    {
        public EmpGrps(WorkFlowsDatabase owner) : base(owner)
        {
        }
        public DataTable GrpsGetData()
        {
            return ExecuteDataTable("WF_Emp_GrpsGetData", null);
        }

        public bool Insert(int empNo, DateTime date, short grpNo,int dayCount)
        {
            // The date reaches the service as an integer from ToPersianDateInt, and the result is
            // true when the service returns at least one item.
            return WFService.EmpGrpChangeGroupOfEmployee(new DtoEmpGrp{
                Emp_No = empNo,
                                                            Date = date.ToPersianDateInt(),
                                                            DayCount = dayCount,
                                                            NewGrp_No = grpNo
            }).Any();
        }

        /// <summary>
        /// Does this employee has another request of the same card between start date and duration count
        /// </summary>
        /// <param name="empNo"></param>
        /// <param name="startDate"></param>
        /// <param name="duration"></param>
        /// <param name="card_No"></param>
        /// <param name="requestId"></param>
        /// <returns></returns>
        public bool ExistAnotherRequestByDate(int empNo, DateTime startDate,int duration, int card_No, long? requestId = null)
        {
            bool result = false;
            // Only card 302 spans its duration. Any other card checks the start day alone because
            // durationCount stays 0.
            int durationCount = 0;
            if (card_No == 302)
                durationCount = duration;


            // The bound is inclusive, so card 302 with duration 3 checks four days, from the start
            // day through the start day plus 3. The loop keeps going after a match.
            for (int i = 0; i <= durationCount; i++)
            {
                DateTime date = startDate.Date.AddDays(i);
                DataTable dt = WorkFlowsDatabase.Instance.Requests.GetDataByDate(empNo, date);
                if (dt != null && dt.Rows.Count > 0)
                {
                    if (requestId != null)
                    {
                        // Excluding requestId lets a request being edited ignore its own row.
                        DataRow[] drCollection = dt.Select($"Card_No={card_No} And RequestId<>{requestId.Value}");
                        if (drCollection != null && drCollection.Length > 0)
                            result = true;
                    }
                    else
                    {
                        DataRow[] drCollection = dt.Select($"Card_No={card_No}");
                        if (drCollection != null && drCollection.Length > 0)
                            result = true;
                    }
                }
            }
            return result;
        }
    }
}
