/*
 * Reads the log rows for one employee number and returns their id, year and month, sorted by year
 * and then by month.
 */
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase;
using System.Collections.Generic;
using System.Linq;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class EmployeeComponent : BaseComponent
    {

        public List<LogEmployeeInfoForEdit> LogEmployeeGetEditInfo(int employeeNumber)
        {
            // Month only orders rows within the same year, so for example 2023/12 comes before
            // 2024/1.
            var dataList = Database.Set<ViewLogEmployee>().Where(row => row.Emp_No == employeeNumber)
                 .Select(row => new LogEmployeeInfoForEdit
                 {
                     Id = row.Id,
                     Year = row.Year,
                     Month = row.Month,
                 })
                 .OrderBy(row => row.Year)
                 .ThenBy(row => row.Month)
                 .ToList();



            // When no rows match, the method returns null rather than an empty list, so callers
            // must check for null before using the result.
            if (dataList.Count > 0)
                return dataList;


            return null;
        }
    }
}
