/*
 * Fetches one row from Quotation whose Serial is computed from the server's current date cast to
 * an integer, so the chosen row changes with the date and the serial cycles through 2000 values
 * offset by 17.
 */
using System.Data;

namespace WorkFlows.SqlDal
{
    public class Quotation : BaseDAL
    {
        public Quotation(WorkFlowsDatabase owner) : base(owner)
        {
        }

        public DataRow GetData()
        {
            var query = "SELECT TOP 1 * FROM Quotation q WHERE q.Serial=((CAST(getdate() AS INT)-41631)%2000)+17";
            return ExecuteDataRow(CommandType.Text, query);
        }
    }
}
