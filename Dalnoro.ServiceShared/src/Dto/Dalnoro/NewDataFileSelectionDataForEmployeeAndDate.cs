/*
 * Pairs an employee number with an integer date and gives the pair value equality, so two
 * instances holding the same pair compare equal and hash alike.
 */
namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    public class NewDataFileSelectionDataForEmployeeAndDate 
    {
        public long Emp_No { get; set; }
        public int Date { get; set; }

        #region Override
        public override bool Equals(object obj)
        {
            // Because this uses as, null or an object of another type returns false before the
            // typed comparison runs.
            NewDataFileSelectionDataForEmployeeAndDate n = obj as NewDataFileSelectionDataForEmployeeAndDate;
            if (n == null) return false;

            return Equals(n);
        }

        protected bool Equals(NewDataFileSelectionDataForEmployeeAndDate other)
        {
            if (this.Emp_No != other.Emp_No) return false;
            return this.Date == other.Date;
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // The cast keeps only the low 32 bits of Emp_No, and unchecked lets the multiply
                // wrap instead of throwing. For example, Emp_No 2 and Date 7 give 794 ^ 7 = 797.
                return ((int)Emp_No * 397) ^ Date;
            }
        }
        #endregion
    }
}
