using Dalnoro.Business.Workflow.EntityComponents;
using Dalnoro.Common;
using Dalnoro.Data;
using Dalnoro.Service;
using Dalnoro.SharedConcepts.DtoMobile;
using Dalnoro.SharedConcepts.DalnoroDefinitions.WF;
using ServiceShared.WcfCustomization;
using ServiceShared.ServiceLayerShared;
using System.Collections.Generic;
using System.Linq;
using DtoMobileResult = Dalnoro.SharedConcepts.DtoMobile.Result;
using Dalnoro.SharedConcepts.WorkflowDefinitions;

namespace Dalnoro.Service
{
    public partial class WorkFlowService : IWorkFlowService
    {

    }
}
