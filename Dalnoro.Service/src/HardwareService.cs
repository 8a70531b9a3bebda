/*
 * Exposes, to the members of a WCF hardware service class, the shared parameters of the call being
 * served. The service makes a new instance for each call and may serve calls concurrently. The
 * parameters are fetched from the application cache on each read rather than kept on the instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using Dalnoro.SharedConcepts;
using ServiceShared;
using ServiceShared.WcfCustomization;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Business.Dalnoro;
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Common.Predicate;
using AutoMapper;
using Dalnoro.Common;
using DalnoroDefinitions = Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Service
{
    [ServiceBehavior(Namespace = "http://www.timeclock.example/IHardwareService",
                        ConcurrencyMode = ConcurrencyMode.Multiple,
                        InstanceContextMode = InstanceContextMode.PerCall,
                        Name = "IHardwareService")]
    [HandleServiceException]
    public partial class HardwareService
    {
        /// <summary>
        /// Private, so only members of this partial class can read it.
        /// </summary>
        private SharedParameters SharedParameters
        {
            // No field holds the result, so each read of the property makes a fresh lookup in the
            // app cache.
            get
            {
                // The parameters of the caller whose call is being served.
                return Assets.AppCache.GetCurrentCallParameters();
            }
        }
    }
}
