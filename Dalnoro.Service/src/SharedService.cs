/*
 * Declares the WCF service class SharedService, derived from BaseService. Its attributes make WCF
 * create a new instance for each call, let calls run concurrently, publish the contract under the
 * given namespace and name, and apply HandleServiceException.
 */
using MD.PersianDateTime;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Business.Shared.Components;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using ServiceShared.WcfCustomization;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Common;


namespace Dalnoro.Service
{
    /// <summary>
    /// Shared-WCF-Service
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall, ConcurrencyMode = ConcurrencyMode.Multiple, Namespace = "http://www.vendor.example/ISharedService", Name = "ISharedService")]
    [HandleServiceException]
    public partial class SharedService : BaseService
    {
        /// <summary>
        /// Empty public parameterless constructor, which WCF's default instancing uses to create
        /// the new instance for each incoming call.
        /// </summary>
        public SharedService()
        {
        }
    }
}
