using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.WorkflowDto
{
    public partial class DtoSectionSubstitute
    {
        /// <summary>
        /// 1 when the section may be given a workflow substitute (a column of WF_EMPLOYEE_GetSubstitute);
        /// WorkflowSubstituteBusinessObject.GetSubsetSections keeps only those.
        /// </summary>
        [DataMember()]
        public int CanSetAsWorkflow { get; set; }
    }
}
