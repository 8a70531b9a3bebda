/*
 * Declares a single search that takes a NewLogDataFileFilter and returns a list of NewLogDataFile
 * objects.
 */
using System.Collections.Generic;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using SelleZo.Data.Classes;
using SelleZo.Data.Classes.Filters;

namespace SelleZo.Data.Repositories.DalnoroRepository
{
    public interface ILogDataFileRepository
    {
        List<NewLogDataFile> Search(NewLogDataFileFilter logDataFileFilter);
    }
}
