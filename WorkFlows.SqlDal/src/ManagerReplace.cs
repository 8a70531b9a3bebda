/*
 * Records a manager replacement by calling stored procedure WF_ManagerReplaceInsert with the old,
 * new and optional other manager, the section, the user name and the transfer and revoke flags.
 */
namespace WorkFlows.SqlDal
{
    public class ManagerReplace : BaseDAL
    {
        public ManagerReplace(WorkFlowsDatabase owner)
            : base(owner)
        {
        }

        /// <summary>
        /// Returns the affected-row count, or 0 when any exception is raised. A failure and a call
        /// that affected no rows therefore both give 0.
        /// </summary>
        public int Insert(double oldManagerEmpNo, double newManagerEmpNo, double secNo, string userName,
            bool transferNewManager = true, double otherManagerEmpNo = 0, bool revokeConferment = true,
            bool revokeSubstitute = true)
        {
            try
            {
                return this.ExecuteNonQuery("WF_ManagerReplaceInsert", oldManagerEmpNo, newManagerEmpNo, secNo, userName, transferNewManager, otherManagerEmpNo, revokeConferment,
                    revokeSubstitute);
            }
            catch
            {
                return 0;
            }
        }
    }
}
