/*
 * Manages reason records. Delete, insert, update and list go through the workflow service. A
 * direct SQL count checks whether any request still points at a given reason id.
 */
using System.Data;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using WorkFlows.Tools;

namespace WorkFlows.SqlDal
{
    public class EzReason : BaseDAL
    {
        public EzReason(WorkFlowsDatabase owner)
            : base(owner)
        {
        }

        public void Delete(int ezReasonId)
        {
            WFService.EzReasonDelete(ezReasonId);
        }

        public DtoEzReason Insert(int reasonCode, string title)
        {
            DtoEzReason record = new DtoEzReason { ReasonCode = reasonCode, Title = title };
            return WFService.EzReasonAdd(record);
        }

        public DataTable GetData()
        {
            // Criteria True applies no filter, so every reason record comes back. The list is then
            // turned into a DataTable for binding.
            ServicePredicateBuilder<DtoEzReason> predicate = new ServicePredicateBuilder<DtoEzReason> { Criteria = Criteria<DtoEzReason>.True() };
            return ToDataTable(WFService.EzReasonGetList(predicate));
        }

        public DtoEzReason Update(int ezReasonId, int reasonCode, string title)
        {
            // The id chooses which record the service edits; reason code and title are the new
            // values.
            DtoEzReason record = new DtoEzReason { Id = ezReasonId, ReasonCode = reasonCode, Title = title };

            return WFService.EzReasonEdit(record);
        }

        public bool IsExistInRequest(int ezReasonId)
        {
            // COUNT(1) always returns exactly one row, so the scalar is never empty. Any count
            // above zero means at least one WF_Requests row points at this id.
            int count = System.Convert.ToInt32(ExecuteScalar(CommandType.Text, "SELECT COUNT(1) cnt FROM WF_Requests WHERE ezReasonId=" + ezReasonId));
            return count > 0;
        }
    }
}
