/*
 * Declares a single Insert that takes a NewTimeRecords object and returns nothing.
 */
using SelleZo.Data.Classes;

namespace SelleZo.Data.Repositories.DalnoroRepository
{
    public interface ITimeRecordsRepository
    {
        void Insert(NewTimeRecords timeRecords);
    }
}
