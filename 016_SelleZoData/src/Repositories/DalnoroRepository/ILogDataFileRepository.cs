using System.Collections.Generic;
using SelleZo.Data.Classes;
using SelleZo.Data.Classes.Filters;

namespace SelleZo.Data.Repositories.DalnoroRepository
{
    /// <summary>
    /// Reads logged attendance punches that match the given filter.
    /// </summary>
    public interface ILogDataFileRepository
    {
        List<NewLogDataFile> Search(NewLogDataFileFilter logDataFileFilter);
    }
}
