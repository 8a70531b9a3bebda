/*
 * Declares a single search that takes a NewBranchCardFilter and returns a list of NewBranchCard
 * objects.
 */
using System.Collections.Generic;
using SelleZo.Data.Classes;
using SelleZo.Data.Classes.Filters;

namespace SelleZo.Data.Repositories.DalnoroRepository
{
    public interface IBranchCardRepository
    {
        List<NewBranchCard> Search(NewBranchCardFilter branchCardFilter);
    }
}
