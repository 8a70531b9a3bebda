/*
 * Writes one log row through stored procedure WF_LogMor_MamInsert, either from a DataRow or from
 * separate values. It returns the scalar the procedure yields as a long, or 0 when that scalar is
 * null. The employee number, requested, type and inc-type values are first passed through
 * UtilitiesTools.ConvertXorToString. Babat, the dates and the reference number are sent as given.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.ServiceModel;
using WorkFlows.Tools;

namespace WorkFlows.SqlDal
{
    public class LogMorMam : BaseDAL
    {
        public LogMorMam(WorkFlowsDatabase owner)
            : base(owner)
        {
        }

        /// <summary>
        /// ISU_DATE may be DBNull or null, and then becomes 0. S_DATE, E_DATE and RefNumber have no
        /// such check, so a DBNull in them makes Convert throw. Dates are rounded to whole numbers,
        /// so 12.6 becomes 13.
        /// </summary>
        public long Insert(DataRow dr, double currentEmpNo)
        {
            var empNo = UtilitiesTools.ConvertXorToString(dr["EMP_No"].ToString());
            var userId = UtilitiesTools.ConvertXorToString(currentEmpNo.ToString());
            double isuDate = 0;
            if (!(dr["ISU_DATE"] is DBNull) && dr["ISU_DATE"] != null)
            {
                isuDate = Math.Round(Convert.ToDouble(dr["ISU_DATE"]), 0);
            }

            double sDate = Math.Round(Convert.ToDouble(dr["S_DATE"]), 0);
            double eDate = Math.Round(Convert.ToDouble(dr["E_DATE"]), 0);
            var requested = UtilitiesTools.ConvertXorToString(dr["Requested"].ToString());
            var type = UtilitiesTools.ConvertXorToString(dr["TYP"].ToString());
            var incType = UtilitiesTools.ConvertXorToString(0.ToString());
            var babat = dr["Babat"].ToString();
            long refNumber = Convert.ToInt64(dr["RefNumber"]);
            // isuDate is sent twice, as the third and the sixth argument. The inc-type here is
            // always the converted string of 0.
            object res = this.ExecuteScalar("WF_LogMor_MamInsert", empNo, userId, isuDate, sDate, eDate, isuDate, requested, type, incType, babat, refNumber);
            if (res == null) { return 0; }
            return Convert.ToInt64(res);
        }

        /// <summary>
        /// userId is sent unchanged here, while the DataRow overload converts the caller's employee
        /// number before sending it.
        /// </summary>
        public long Insert(string empNo, double isuDate, double sDate, double eDate, string requested, string typ, string incTyp, string babat, long refNumber, string userId)
        {
            empNo = UtilitiesTools.ConvertXorToString(empNo);
            requested = UtilitiesTools.ConvertXorToString(requested);
            typ = UtilitiesTools.ConvertXorToString(typ);
            incTyp = UtilitiesTools.ConvertXorToString(incTyp);
            object res = this.ExecuteScalar("WF_LogMor_MamInsert", empNo, userId, isuDate, sDate, eDate, isuDate, requested, typ, incTyp, babat, refNumber);
            if (res != null)
            {
                return Convert.ToInt64(res);
            }

            return 0;
        }
    }
}
