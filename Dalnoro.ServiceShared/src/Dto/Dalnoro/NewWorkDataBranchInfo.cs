/*
 * Pairs a branch code with a PersianDateTime start date as plain settable values.
 */
using MD.PersianDateTime;

namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    /// <summary>
    /// اطلاعات معاونت
    /// </summary>
    public class NewWorkDataBranchInfo
    {
        public int BranchCode { get; set; }

        public PersianDateTime Start { get; set; }
    }
}
