/*
 * Pairs an integer ChangeDate with a Grp_No for one change.
 */
namespace Dalnoro.SharedConcepts.Dto
{
    public class DtoEmpGrpChangeData
    {
        public int ChangeDate { get; set; }
        public short Grp_No { get; set; }

        public override string ToString()
        {
            // ChangeDate prints as its raw integer, unformatted.
            return string.Format("Date = {0}, Group = {1}", this.ChangeDate, this.Grp_No);
        }
    }
}
