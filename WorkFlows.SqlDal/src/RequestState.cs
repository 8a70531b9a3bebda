/*
 * Reads and writes the state history of a request in WF_RequestState using plain SQL text. GetData
 * returns one request's rows, oldest change first. Insert adds one row stamped with the current
 * local time and reports whether it succeeded.
 */
using System;
using System.Data;
using System.Globalization;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions.WF;
using System.ServiceModel;

namespace WorkFlows.SqlDal
{
    public class RequestState : BaseDAL
    {
        public RequestState(WorkFlowsDatabase owner)
            : base(owner)
        {
        }

        public DataTable GetData(int requestId)
        {
            string commandText;
            commandText = string.Format("SELECT * FROM WF_RequestState AS wrs WHERE wrs.RequestId={0} ORDER BY wrs.ChangeDate", requestId);
            return ExecuteDataTable(CommandType.Text, commandText);
        }

        public bool Insert(int requestId, AcceptCodeEnum stateId, int ChangeEmp_No)
        {
            try
            {
                string commandText;

                // The date is formatted with the invariant culture as yyyy/MM/dd HH:mm:ss.ff, so
                // the SQL literal does not depend on the thread culture. The state is stored as
                // its numeric enum value through the short cast.
                commandText = "INSERT INTO WF_RequestState(RequestId,StateId,ChangeEmp_No,ChangeDate)" +
                              string.Format(CultureInfo.InvariantCulture, "VALUES({0},{1},{2},'{3:yyyy/MM/dd HH:mm:ss.ff}')", requestId, (short)stateId, ChangeEmp_No, DateTime.Now);
                // Returns true only when at least one row was inserted.
                return ExecuteNonQuery(CommandType.Text, commandText) > 0;
            }
            catch (Exception ex)
            {
                // Only a FaultException whose detail holds nothing but DuplicateDataFind counts as
                // success. Any other exception is swallowed and the method returns false.
                var ex1 = ex as FaultException<OperationResultInformation>;
                if (ex1 != null && ex1.Detail.ContainsOnly(OperationResultStatus.DuplicateDataFind))
                    return true; // اگر تکراری بود آن را نادیده بگیرد
            }
            return false;
        }
    }
}
