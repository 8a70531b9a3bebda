using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.FilterDefinition;
using ServiceShared.WcfCustomization;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using System.ServiceModel;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.WorkflowDto;
using MD.PersianDateTime;
using AutoMapper;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.Business.Dalnoro.SearchParameters;

namespace Dalnoro.Service
{
    /// <summary>
    /// Each call gets its own service instance (PerCall), so the instance itself is never shared
    /// between requests even though ConcurrencyMode is Multiple. Every operation builds a fresh
    /// UnitOfWork or DalnoroEntities, so no data context outlives a single call.
    /// </summary>
    [HandleServiceException]
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall, Namespace = "http://www.vendor.example/IDalnoroService", ConcurrencyMode = ConcurrencyMode.Multiple, Name = "IDalnoroService")]
    public partial class DalnoroService : BaseService
  {
    }
}
