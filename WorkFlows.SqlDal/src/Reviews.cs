/*
 * Reads and writes review rows for requests, mostly by calling stored procedures by name with the
 * argument values in the order given, and in two places by running inline SQL. Each method returns
 * the DataTable, count or scalar result of a BaseDAL helper without further processing.
 */
using System; 
using System.Data; 
using System.Data.SqlClient; 

namespace WorkFlows.SqlDal
{ 
	public class Reviews : BaseDAL
	{
        public Reviews(WorkFlowsDatabase owner)
            : base(owner)
        {	
	    }

        public DataTable GetData()
        {
            return ExecuteDataTable("WF_ReviewsGetData");
        }

        public DataTable GetDataById(int id)
        {
            return ExecuteDataTable("WF_ReviewsGetDataByID", id);
        }

        /// <summary>
        /// The values go to WF_ReviewsInsert in this order, and reviewDate is passed with its time
        /// part as given.
        /// </summary>
        public int Insert(int RequestId, double reviewedByEmployeeId,
                      string description, short reviewStatus, DateTime reviewDate,
                      bool isShowPersonal)
        {
            return ExecuteNonQuery("WF_ReviewsInsert", RequestId, reviewedByEmployeeId, description, reviewStatus, reviewDate, isShowPersonal);
        }

        public int Update(int id, double reviewedByEmployeeId, string description,
                      short reviewStatus, DateTime reviewDate,
                      bool isShowPersonal)
        {
            return ExecuteNonQuery("WF_ReviewsUpdate", id, reviewedByEmployeeId, description, reviewStatus, reviewDate, isShowPersonal);
        }


        public DataTable GetManagerReviewsByRequestId(int RequestId, bool isShowPersonFilter)
        {
            return ExecuteDataTable("WF_GetManagerReviewsByRequestId", RequestId, isShowPersonFilter);
        }
        /// <summary>
        /// Returns -1 when RequestId is not an integer, for example "abc", and also when the scalar
        /// comes back null. For "12" it counts the rows of Reviews whose RequestId is 12, so
        /// callers must keep -1 apart from a real count of zero.
        /// </summary>
        public int CountWithRequestId(string RequestId)
        {
            int requestId;
            if (!int.TryParse(RequestId, out requestId))
            {
                return -1;
            }
            object count = ExecuteScalar(CommandType.Text, "SELECT COUNT(*) FROM Reviews r WHERE r.RequestId=" + requestId);
            if (count != null)
            {
                return Convert.ToInt32(count);
            }
            return -1;
        }
        /// <summary>
        /// Removes the row with this Id from WF_Reviews and returns whatever ExecuteNonQuery
        /// reports.
        /// </summary>
        public int Delete(int Id)
        {
            return ExecuteNonQuery(CommandType.Text, "DELETE FROM WF_Reviews WHERE Id=" + Id.ToString());
        }
    }
}
