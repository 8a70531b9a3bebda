using System.Collections.Generic;
using System.Linq;
using Dalnoro.Framework.DalOperation;
using Dalnoro.Data.QueryFiltering;
using Dalnoro.Business.Dalnoro.Orchestrators;
using Dalnoro.SharedConcepts.CommunicationDtos;
using Dalnoro.Framework.BusinessEnums;
using Dalnoro.Data;
using Dalnoro.Data.Dalnoro.Entity;
using System.Transactions;
using Dalnoro.Framework.CoreServices.Caching;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.SharedConcepts.BusinessEnums;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.SharedConcepts.LocalizedEnums;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class EmployeeComponent : BaseComponent
    {
        /// <summary>
        /// Returns ids of cached employees whose general access flag equals generalAccess. The list
        /// is built fresh on each call, so callers may change it; it is empty, not null, when
        /// nothing matches.
        /// </summary>
        internal List<int> GetEmployeeIds(bool generalAccess, bool allLevels = true)
        {
            // allLevels false keeps only rows whose active is true; the default true returns
            // active and inactive alike.
            if (!allLevels)
                return DalnoroCache.Employees.Where(row => (row.user_accessibility_general == generalAccess &&
                                        row.active == true))
                                .Select(row => row.id).ToList();
            else
                return DalnoroCache.Employees.Where(row => (row.user_accessibility_general == generalAccess))
                        .Select(row => row.id).ToList();
        }
    }
}
