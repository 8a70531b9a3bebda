/*
 * Returns ids of cached employees whose general accessibility flag matches the argument, reading
 * the shared employee cache on each call.
 */
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Data;
using System.Transactions;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Framework.BusinessBase;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class EmployeeComponent : BaseComponent
    {
        internal List<int> GetEmployeeIds(bool generalAccess, bool allLevels = true)
        {
            // With allLevels false, only rows whose active flag is true are kept; the default of
            // true ignores active status entirely.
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
