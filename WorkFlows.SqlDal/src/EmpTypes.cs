/*
 * Data access class for employee types that adds nothing beyond the BaseDAL constructor.
 */
using System.Data.SqlClient;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.WorkflowDto;

namespace WorkFlows.SqlDal
{
    public class EmpTypes : BaseDAL
    {
        public EmpTypes(WorkFlowsDatabase owner) : base(owner)
        {
        }
     

    }
}
