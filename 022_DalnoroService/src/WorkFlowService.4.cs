namespace Dalnoro.Service
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using global::AutoMapper;
    using global::Dalnoro.Service.AutoMapper;
    using Common;
    using Common.Predicate;
    using Data;
    using Dalnoro.Business;
    using Dalnoro.Business.Dalnoro.Dto;
    using Dalnoro.Business.Dalnoro.EntityComponents;
    using Dalnoro.Business.Workflow.EntityComponents;
    using SharedConcepts.Dto;
    using SharedConcepts.DalnoroDefinitions;
    using SharedConcepts.WorkflowDto;
    using global::ServiceShared.WcfCustomization;

    /// <summary>
    /// WorkFlow web services.
    /// </summary>
    public partial class WorkFlowService : IWorkFlowService
    {

    }

}
