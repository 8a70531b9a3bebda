using System;
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.Business.Dalnoro.HelperAndUtilities;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase.Dalnoro.Dto;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared;
using ServiceShared.WcfCustomization;

namespace Dalnoro.Service
{
    public partial class WorkFlowService : IWorkFlowService
    {
        



    }
}
