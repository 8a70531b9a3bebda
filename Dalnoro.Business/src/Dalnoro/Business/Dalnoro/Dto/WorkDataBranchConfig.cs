/*
 * Subclass of BranchConfig that adds no members, only a parameterless constructor.
 */
using Dalnoro.Data;
using MD.PersianDateTime;

namespace Dalnoro.Business.Dalnoro.Dto
{
    public class WorkDataBranchConfig : BranchConfig
    {
        public WorkDataBranchConfig()
        {
        }
    }
}
