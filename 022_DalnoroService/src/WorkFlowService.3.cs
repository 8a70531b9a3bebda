#region using

using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using AutoMapper;
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Business.Workflow.EntityComponents;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DtoMobile;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.WorkflowDto;
using ServiceShared.WcfCustomization;
using Dalnoro.Service.AutoMapper;

#endregion

namespace Dalnoro.Service
{
    public partial class WorkFlowService : IWorkFlowService
    {
        #region UserVerify Methods...

        #endregion

        #region UserManagement Methods

        #endregion

        #region UserExtended Information Methods

        #endregion

        #region UserAccountManagement

        #endregion

        #region GetUserData

        #endregion

        #region UserActivity Methods

        #endregion

        #region EmployeeList

        #endregion
    }
}
