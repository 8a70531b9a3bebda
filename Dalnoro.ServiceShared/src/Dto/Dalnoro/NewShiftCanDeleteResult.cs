/*
 * Pairs an integer table type with a string key, as plain get/set properties that check nothing
 * and default to 0 and null.
 */
namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    public class NewShiftCanDeleteResult
    {
        private int pTableType;

        private string pKeyInTable;

        public int TableType
        {
            get { return this.pTableType; }
            set { this.pTableType = value; }
        }

        public string KeyInTable
        {
            get { return this.pKeyInTable; }
            set { this.pKeyInTable = value; }
        }
    }
}
