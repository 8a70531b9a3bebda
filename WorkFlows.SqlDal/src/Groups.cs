/*
 * Reads groups through the WFService client, either all of them or the single group whose Grp_No
 * matches.
 */
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.ServiceModel;

namespace WorkFlows.SqlDal
{
    public class Groups : BaseDAL
    {
        public Groups(WorkFlowsDatabase owner)
            : base(owner)
        {
        }

        /// <summary>
        /// A Criteria.True with no further clauses is a filter that matches every group, so the
        /// whole list comes back.
        /// </summary>
        public List<DtoGroup> GetData()
        {
            var criteria = Criteria<DtoGroup>.True();
            var parameter = new ServicePredicateBuilder<DtoGroup>() { Criteria = criteria };
            return this.WFService.GroupGetList(parameter);
        }

        /// <summary>
        /// Returns null when no group has the number, and only the first one when several share it.
        /// </summary>
        public DtoGroup GetDataByGrpNo(short grpNo)
        {
            var criteria = Criteria<DtoGroup>.True().And(c => c.Grp_No, OperatorEnum.Equal, grpNo);
            var parameter = new ServicePredicateBuilder<DtoGroup>() { Criteria = criteria };
            return this.WFService.GroupGetList(parameter).FirstOrDefault();
        }
    }
}
