using AutoMapper;
using Dalnoro.Common.Predicate;
using Dalnoro.ServiceProxy.WorkFlowServiceReference;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DtoMobile;
using Dalnoro.SharedConcepts.DtoMobile.Param;
using Dalnoro.SharedConcepts.DtoMobile.Result;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.WorkflowDefinitions;
using Dalnoro.SharedConcepts.WorkflowDto;
using Dalnoro.Web.Models;
using Dalnoro.Web.Models.WorkFlow;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Dalnoro.Web.Assets.ClientsServices
{
    // Stays out of the build until 014's DtoManagerRequests (DtoMobile) compiles there.
    public partial class WorkflowWCFService
    {
        /// <summary>
        /// The service result is remapped to DtoManagerRequests. A null or failed mapping and a
        /// service fault both end in a null return.
        /// </summary>
        public DtoManagerRequests GetByManager(ParamGetRequestByManager request)
        {
            try
            {
                var result = workFlowServiceClient.GetByManager(request);
                IMapper mapper = MyDependencyResolver.Get<IMapper>();
                var dto = mapper.Map<DtoManagerRequests>(result);
                return dto;
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return null;
            }
        }
    }
}
