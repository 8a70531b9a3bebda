/*
 * Returns every row of the Restaurants table in the database named by SelfDBName, unfiltered, as a
 * DataTable.
 */
using System.Data;

namespace WorkFlows.SqlDal.Self
{
    public class Restaurants : BaseDAL
    {
        public Restaurants(WorkFlowsDatabase owner) : base(owner) { }
        public DataTable GetAll()
        {
            string query = $@"SELECT * FROM "+SelfDBName+"..Restaurants AS r";
            return ExecuteDataTable(CommandType.Text, query);
        }
    }
}
