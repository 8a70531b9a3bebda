/*
 * Three int counts reporting how many records were inserted, found to be duplicates, or not
 * inserted.
 */
namespace Dalnoro.Framework.BusinessBase.Dalnoro.Dto
{
    public  class DataFileInsertFromUnknownResult
    {
        public int SuccessInsert { get; set; }

        public int DuplicateRecord { get; set; }
        public int NotInserted { get; set; }
    }
}
