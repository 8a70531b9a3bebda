using System.Collections.Generic;
using System.Security.Cryptography;
using System.ServiceModel;
using System.ServiceModel.Activation;
using ServiceShared;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.Data;
using Dalnoro.Business;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.ServiceShared;
using ServiceShared.WcfCustomization;
using AutoMapper;

namespace Dalnoro.Service
{
    [ServiceBehavior(Name = "IResourceInformationService",
    Namespace = "http://www.vendor-portal.example/IResourceInformationService", InstanceContextMode = InstanceContextMode.PerCall,
    ConcurrencyMode = ConcurrencyMode.Multiple)]
    [HandleServiceException]
    public partial class ResourceInformationService : IResourceInformationService
    {
        public ResourceInformationService()
        {
        }

        #region Branch Activity Logger

        #endregion
     
        #region Grade Activity Logger

        #endregion
    }
}
