/*
 * Declares a single search that takes a NewEmployeeFilter and returns a list of NewEmployee
 * objects.
 */
using System.Collections.Generic;
using SelleZo.Data.Classes;
using SelleZo.Data.Classes.Filters;

namespace SelleZo.Data.Repositories.DalnoroRepository
{
    public interface IEmployeeRepository
    {
        List<NewEmployee> Search(NewEmployeeFilter employeeFilter);
    }
}
