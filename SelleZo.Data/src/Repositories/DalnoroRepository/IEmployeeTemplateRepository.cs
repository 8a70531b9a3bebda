/*
 * Declares a single search that takes a NewEmployeeTemplateFilter and returns a list of
 * NewEmployeeTemplate objects.
 */
using System.Collections.Generic;
using SelleZo.Data.Classes;
using SelleZo.Data.Classes.Filters;

namespace SelleZo.Data.Repositories.DalnoroRepository
{
    public interface IEmployeeTemplateRepository
    {
        List<NewEmployeeTemplate> Search(NewEmployeeTemplateFilter employeeTemplateFilter);
    }
}
