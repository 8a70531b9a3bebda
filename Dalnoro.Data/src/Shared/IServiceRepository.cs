using System.Collections.Generic;
using System.Data.SqlClient;
using Dalnoro.Common;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;

namespace Dalnoro.Data.Shared
{
    /// <summary>
    /// The operations ServiceRepository offers to its callers.
    /// </summary>
    public interface IServiceRepository
    {
        List<NewService> Search(PagingData<ServiceFilter, ServiceSortEnumeration> searchInfo);

        /// <summary>
        /// Takes a list of service numbers instead of PagingData.
        /// </summary>
        List<NewServiceReachTime> SearchWithReachTime(List<int> serivceNumbers);

        /// <summary>
        /// Takes the same PagingData type as Search.
        /// </summary>
        int GetCount(PagingData<ServiceFilter, ServiceSortEnumeration> searchInfo);

        void Insert(NewService entity);

        void Update(NewService entity);

        void Delete(int serviceNumber);
    }
}
