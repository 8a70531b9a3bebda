/*
 * Adds one public CheckSubscriptionCode method, taking a single string, to the partial
 * WorkFlowService class that implements IWorkFlowService. The method's body holds no statements,
 * so a call returns at once, with no result and no change to any state. The other regions in this
 * part of the class are empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.ServiceModel;
using AutoMapper;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Business.Dalnoro.HelperAndUtilities;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared.WcfCustomization;

namespace Dalnoro.Service
{
    public partial class WorkFlowService : IWorkFlowService
    {
        #region Shift

        #endregion

        #region EmployeeCard

        #endregion

        #region Software And Packages Information

        #endregion

        #region SMS

        #endregion

        #region Online Service

        public void CheckSubscriptionCode(string subscriptionCode)
        {
        }

        #endregion

        #region Message

        #endregion



        #region Check Hozour

        #endregion


    }
}
