/*
 * Pairs an integer change date with a short group number as plain data.
 */
namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    public class NewEmpGrpChangeData
    {

        public int ChangeDate { get; set; }
        public short Grp_No { get; set; }
    }
}
