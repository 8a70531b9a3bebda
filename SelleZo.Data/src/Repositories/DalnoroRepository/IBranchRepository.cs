/*
 * Declares a single search that takes a NewBranchFilter and returns a list of NewBranch objects.
 */
using System.Collections.Generic;
using SelleZo.Data.Classes;
using SelleZo.Data.Classes.Filters;

namespace SelleZo.Data.Repositories.DalnoroRepository
{
    public interface IBranchRepository
    {
        List<NewBranch> Search(NewBranchFilter branchFilter);
    }
}
