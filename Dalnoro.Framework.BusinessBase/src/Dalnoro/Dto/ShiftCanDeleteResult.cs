/*
 * Pairs an int TableType with a KeyInTable string as one result row.
 */
namespace Dalnoro.Framework.BusinessBase.Dalnoro.Dto
{
    public class ShiftCanDeleteResult
    {
        public int TableType { get; set; }
        public string KeyInTable { get; set; }
    }
}
