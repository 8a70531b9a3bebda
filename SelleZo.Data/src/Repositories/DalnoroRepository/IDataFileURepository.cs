/*
 * Declares a search that takes a NewDataFileUFilter and returns NewDataFileU objects, plus an
 * Insert that takes a command string and returns an int.
 */
using System.Collections.Generic;
using SelleZo.Data.Classes;
using SelleZo.Data.Classes.Filters;

namespace SelleZo.Data.Repositories.DalnoroRepository
{
    public interface IDataFileURepository
    {
        List<NewDataFileU> Search(NewDataFileUFilter dataFileUFilter);
        int Insert(string command);
    }
}
