using AutoMapper;
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.Business.Dalnoro.EntityComponents;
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

#region .. WorkFlow ..

namespace Dalnoro.Service
{
    public partial class WorkFlowService : IWorkFlowService
    {
        #region .. Notification ..

        #region .. NotificationGetListForEmployeeInDate ..

        #endregion

        #region .. NotificationGetListSummaryInfoForEmployeeInDate ..

        #endregion

        #region .. NotificationGetCountForEmployeeInDate ..

        #endregion

        #region .. NotificationGetList ..

        #endregion

        #region .. NotificationGetListSummaryInfo ..

        #endregion

        #region .. NotificationGetCount ..

        #endregion

        #endregion

        #region .. EzReason ..

        #endregion

        #region .. Utility ..

        #endregion

        #region .. EmpGrp ..

        #endregion

        #region .. Group ..

        #endregion

        #region .. DataFile ..

        #endregion
    }
}

#endregion
