/*
 * Declares a search that takes a NewDataFileFilter and returns NewDataFile objects, plus an Insert
 * that takes a command string and returns an int.
 */
using System.Collections.Generic;
using SelleZo.Data.Classes;
using SelleZo.Data.Classes.Filters;

namespace SelleZo.Data.Repositories.DalnoroRepository
{
    public interface IDataFileRepository
    {
        List<NewDataFile> Search(NewDataFileFilter dataFileFilter);
        int Insert(string command);
    }
}
