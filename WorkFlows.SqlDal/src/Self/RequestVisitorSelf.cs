/*
 * Keeps per-request rows in WF_RequestVisitorSelf and turns them into a visit card when a request
 * is accepted. Insert stores one row per request and term. Accept reads those rows back through
 * GetByRequest, picks a visit card number and a Mehman card number, and passes the combined values
 * to VisitCards.Update. If no rows were inserted for the request, Accept does nothing.
 */
using Dalnoro.Common;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using System.Data;

namespace WorkFlows.SqlDal.Self
{
    public class RequestVisitorSelf : BaseDAL
    {
        public RequestVisitorSelf(WorkFlowsDatabase owner) : base(owner)
        {
        }
        public DataTable GetByRequest(int requestId)
        {
            string query = "SELECT * FROM WF_RequestVisitorSelf AS wrvs WHERE wrvs.RequestId=" + requestId;
            return ExecuteDataTable(CommandType.Text, query);
        }
        public int Insert(int requestId, int termCode, int numberOfFish, short? restCode, int mealCode)
        {
            try
            {
                // A term or request id of zero or less writes nothing and returns 0.
                if (termCode <= 0 || requestId <= 0)
                    return 0;
                // The DELETE and INSERT go in one batch, so a second call for the same RequestId
                // and TermCode replaces the row. A null restCode is written as SQL NULL.
                string query = string.Format(@"DELETE FROM WF_RequestVisitorSelf WHERE RequestId={0} AND TermCode={1} ", requestId, termCode);
                query += string.Format(@"INSERT INTO WF_RequestVisitorSelf(RequestId,TermCode,RestCode,NumberOfFish,MealCode)VALUES({0},{1},{2},{3},{4})", requestId, termCode, restCode.HasValue ? restCode.Value.ToString() : "NULL", numberOfFish, mealCode);
                return ExecuteNonQuery(CommandType.Text, query);
            }
            catch
            {
                // Any exception is turned into a 0 result, so callers only see a count.
                return 0;
            }
        }
        public void Accept(Model.RequestRow reqInc)
        {
            // A non-empty Source is read as the card number; 0 means a free card is looked up
            // later.
            int visitCardNo = 0;
            if (reqInc.Source.IsNotNullOrEmpty())
                visitCardNo = reqInc.Source.CastInt();
            DataTable requestVisitorDt = GetByRequest(reqInc.RequestId);
            if (requestVisitorDt!=null && requestVisitorDt.Rows.Count > 0)
            {
                int termCode2 = 0;
                int numberOfFish2 = 0;
                int mealCode2 = 0;

                // The first row gives the main term, count, meal and restaurant. A second row, if
                // present, fills the second set, and any further rows are ignored. With a single
                // row, the second set stays 0.
                int termCode = requestVisitorDt.Rows[0]["TermCode"].CastInt();
                int numberOfFish = requestVisitorDt.Rows[0]["NumberOfFish"].CastInt();
                short restCode = requestVisitorDt.Rows[0]["RestCode"].CastShort();
                int mealCode = requestVisitorDt.Rows[0]["MealCode"].CastInt();
                if (requestVisitorDt.Rows.Count > 1)
                {
                    termCode2 = requestVisitorDt.Rows[1]["TermCode"].CastInt();
                    numberOfFish2 = requestVisitorDt.Rows[1]["NumberOfFish"].CastInt();
                    mealCode2 = requestVisitorDt.Rows[1]["MealCode"].CastInt();
                }

                // GetFirstFreeCard is asked only when the request did not carry a card number.
                if (visitCardNo <= 0)
                    visitCardNo = WorkFlowsDatabase.Instance.VisitCards.GetFirstFreeCard();
                int mehmanCardNo=WorkFlowsDatabase.Instance.Employee.GetMehmanCardNumber( reqInc.CurSection);
                // If either card number is 0, the method returns without updating anything.
                if (visitCardNo == 0||mehmanCardNo==0)
                    return;
                // The employee is TakerEmpNo when it is non-zero, else EmpNo. Several request
                // fields are reused for card fields: DutyTools becomes Title, and TransferCost,
                // cast to int, becomes Attendant.
                DtoVisitCard dtoVisitCard = new DtoVisitCard()
                {
                    Visit_Card_No = visitCardNo, Emp_No = (reqInc.TakerEmpNo == 0 ? reqInc.EmpNo : reqInc.TakerEmpNo),
                    Mehman_Card_No = mehmanCardNo, MealCode = mealCode, TermNo = termCode, RestCode = restCode,
                    MealCode2 = mealCode2, TermNo2 = termCode2, NofFish = numberOfFish, NofFish2 = numberOfFish2,
                    Sec_No = reqInc.CurSection, VisitDate = reqInc.StartDate,
                    VisitDuration = reqInc.Duration.CastInt(), ShowToManager = reqInc.IsFirstTimeShift, Comment = reqInc.Description,
                    Title = reqInc.DutyTools, Attendant = (int)reqInc.TransferCost
                };
                WorkFlowsDatabase.Instance.VisitCards.Update(dtoVisitCard);
            }
        }
    }
}
