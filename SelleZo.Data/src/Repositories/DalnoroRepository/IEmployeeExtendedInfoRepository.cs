/*
 * Declares a single search that takes a NewEmployeeExtendedInfoFilter and returns a list of
 * NewEmployeeExtendedInfo objects.
 */
using System.Collections.Generic;
using SelleZo.Data.Classes;
using SelleZo.Data.Classes.Filters;

namespace SelleZo.Data.Repositories.DalnoroRepository
{
    public interface IEmployeeExtendedInfoRepository
    {
        List<NewEmployeeExtendedInfo> Search(NewEmployeeExtendedInfoFilter employeeExtendedInfoFilter);
    }
}
