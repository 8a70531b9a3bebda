/*
 * Lists the meals ordered for one restaurant, term and day by joining the MealOrder and Meals
 * tables in the database named by SelfDBName.
 */
using System.Data;

namespace WorkFlows.SqlDal.Self
{
    public class MealOrder : BaseDAL
    {
        public MealOrder(WorkFlowsDatabase owner) : base(owner)
        {

        }
        public DataTable GetAll(short restCode, short termCode, System.DateTime mdate)
        {
            // The date is written as an invariant-culture yyyy-MM-dd literal, and only rows with
            // IsDelete=0 whose meal has IsActive=1 are kept.
            string query = @"SELECT mo.MealCode, m.MealTitle  FROM " + SelfDBName + $@"..MealOrder AS mo 
JOIN " + SelfDBName + $@"..Meals AS m ON m.MealCode = mo.MealCode  
WHERE mo.RestCode={restCode} AND mo.[Date]='{mdate.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture)}' AND mo.TermCode={termCode} AND mo.IsDelete=0 AND m.IsActive=1";

            return ExecuteDataTable(CommandType.Text, query);
        }
    }
}
