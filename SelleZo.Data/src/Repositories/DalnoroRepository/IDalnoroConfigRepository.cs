/*
 * Declares a single search that takes a NewDalnoroConfigFilter and returns a list of
 * NewDalnoroConfig objects.
 */
using System.Collections.Generic;
using SelleZo.Data.Classes;
using SelleZo.Data.Classes.Filters;

namespace SelleZo.Data.Repositories.DalnoroRepository
{
    public interface IDalnoroConfigRepository
    {
        List<NewDalnoroConfig> Search(NewDalnoroConfigFilter dalnoroConfigFilter);
    }
}
