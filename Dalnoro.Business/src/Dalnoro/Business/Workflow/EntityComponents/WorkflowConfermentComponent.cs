/*
 * Forwards conferment lookups and searches to one WorkflowConfermentBusinessObject and returns its
 * results unchanged, adding no logic of its own.
 */
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Common;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase.Workflow.BusinessObject;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.WorkflowDefinitions;
using Dalnoro.SharedConcepts.WorkflowDto;
using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.SharedConcepts.DtoMobile;

namespace Dalnoro.Business.Workflow.EntityComponents
{
    public partial class WorkflowConfermentComponent : BaseComponent
    {
        /// <summary>
        /// Created once in the constructor and reused by every call on this instance.
        /// </summary>
        private readonly WorkflowConfermentBusinessObject _workflowConfermentBusinessObject;

        public WorkflowConfermentComponent(DalnoroEntities database, global::ServiceShared.SharedParameters sharedParameter) : base(database, sharedParameter)
        {
            // The business object gets its own connection value from GConnection, not the
            // DalnoroEntities context handed to the base.
            var sqlConnection = GConnection.ConnectionString();
            _workflowConfermentBusinessObject = new WorkflowConfermentBusinessObject(sqlConnection);
        }

        /// <summary>
        /// The manager number comes in as a double, so callers pass employee numbers in that form.
        /// </summary>
        public DtoMobileConferment GetConferment(double managerEmpNo, int actionId, int secNo)
        {
            return _workflowConfermentBusinessObject.GetConferment(managerEmpNo, actionId, secNo);
        }

        public List<DtoConferment> Search(ConfermentFilter filter)
        {
            // The filter goes through as given; this method adds no defaults or validation.
            return _workflowConfermentBusinessObject.Search(filter);
        }

        /// <summary>
        /// Unlike GetConferment, the manager number here is an int. The start and end dates are
        /// passed on unchecked.
        /// </summary>
        public DtoConferment GetExist(int managerEmp_No, int actionId, int secNo, DateTime startDate,DateTime endDate)
        {
            return _workflowConfermentBusinessObject.GetExist(managerEmp_No, actionId,secNo, startDate, endDate);
        }
    }
}
