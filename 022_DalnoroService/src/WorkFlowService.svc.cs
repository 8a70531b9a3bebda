using AutoMapper;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;
using ServiceShared.WcfCustomization;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;

namespace Dalnoro.Service
{
    public partial class WorkFlowService : IWorkFlowService
    {
        #region File checking





        #endregion

        #region Mor Mam operations







        #endregion


    }
}
