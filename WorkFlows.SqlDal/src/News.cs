/*
 * Reads and maintains announcements in WF_News. Listings add Shamsy-date columns through
 * dbo.ShamsyDate, and updates and inserts go through stored procedures.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;

namespace WorkFlows.SqlDal
{
    public class News : BaseDAL
    {
        public News(WorkFlowsDatabase owner) : base(owner) { }

        public DataTable GetNews()
        {
            // Returns every row, active or not, with an Active label chosen by IsActive.
            return this.ExecuteDataTable(CommandType.Text, "SELECT *,dbo.ShamsyDate(n.StartDate) StartDateFa,dbo.ShamsyDate(n.EndDate) EndDateFa,CASE WHEN n.IsActive=1 THEN N'فعال' ELSE N'غيرفعال' END Active FROM WF_News n");
        }

        public DataTable GetOpenNews()
        {
            // FLOOR over the float form of GETDATE() drops the time of day, and BETWEEN is
            // inclusive, so a news item is still shown on its end date.
            return this.ExecuteDataTable(CommandType.Text,"SELECT *,dbo.ShamsyDate(n.StartDate) StartDateFa FROM WF_News n WHERE n.IsActive=1 AND (CAST(FLOOR(CAST(GETDATE() as FLOAT)) AS DateTime)) BETWEEN n.StartDate AND n.EndDate");
        }

        public bool Delete(int newsId)
        {
            string query = string.Format("DELETE FROM WF_News WHERE NewsId={0}", newsId);
           // Returns true only if a row with this id was deleted.
           return this.ExecuteNonQuery(CommandType.Text, query) > 0;
        }
        public bool Update(int newsId, string lead, string newsValue, DateTime startDate, DateTime endDate, bool isActive)
        {
            // The arguments are passed by position in this order to the stored procedure. A true
            // result means the procedure reported at least one affected row.
            return this.ExecuteNonQuery("WF_UpdateNews", newsId, lead, newsValue, startDate, endDate, isActive) > 0;
        }
        public bool Insert(string lead, string newsValue, DateTime startDate, DateTime endDate, bool isActive)
        {
            return this.ExecuteNonQuery("WF_InsertNews", lead, newsValue, startDate, endDate, isActive) > 0;
        }
    }
}
