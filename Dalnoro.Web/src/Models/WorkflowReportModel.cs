/*
 * Report model that adds two workflow filters to BaseReportModel, a final-approval state and an
 * accept code; both enums start at their zero value and carry no column attributes.
 */
using Dalnoro.SharedConcepts.DalnoroDefinitions.WF;
using System.Diagnostics;

namespace Dalnoro.Web.Models
{
    public class WorkflowReportModel : BaseReportModel
    {
        private FinalApprovedEnum _finalApproved;
        private AcceptCodeEnum _acceptCode;
        public WorkflowReportModel()
        {

        }
        public FinalApprovedEnum FinalApproved { [DebuggerStepThrough] get => _finalApproved; [DebuggerStepThrough] set => _finalApproved = value; }
        public AcceptCodeEnum AcceptCode { [DebuggerStepThrough] get => _acceptCode; [DebuggerStepThrough] set => _acceptCode = value; }
    }
}
