using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Business.Workflow.EntityComponents;
using Dalnoro.Common;
using Dalnoro.Data;
using MD.PersianDateTime;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DtoMobile;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.WorkflowDefinitions;
using Dalnoro.SharedConcepts.WorkflowDto;
using AutoMapper;
using ServiceShared.ServiceLayerShared;
using ServiceShared.WcfCustomization;

namespace Dalnoro.Service
{
    public partial class WorkFlowService : IWorkFlowService
    {

    }
}
