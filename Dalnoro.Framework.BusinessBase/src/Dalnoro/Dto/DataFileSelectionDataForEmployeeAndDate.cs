/*
 * Pairs an Emp_No with an int Date and gives the pair value equality, so two instances holding the
 * same numbers compare equal and hash alike, and hashed collections treat them as one key.
 */
namespace Dalnoro.Framework.BusinessBase.Dalnoro.Dto
{
    public class DataFileSelectionDataForEmployeeAndDate
    {
        public int Emp_No { get; set; }
        public int Date { get; set; }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Any object of this type or a derived type is compared by its two fields alone.
            return obj is DataFileSelectionDataForEmployeeAndDate && Equals((DataFileSelectionDataForEmployeeAndDate)obj);
        }

        protected bool Equals(DataFileSelectionDataForEmployeeAndDate other)
        {
            return Emp_No == other.Emp_No && Date == other.Date;
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // For example, Emp_No 5 and Date 3 give 1985 XOR 3, which is 1986; unchecked lets
                // a large Emp_No wrap instead of throwing.
                return (Emp_No * 397) ^ Date;
            }
        }
    }
}
