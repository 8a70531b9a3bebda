/*
 * Reuses NewDalnoroBranchConfig unchanged under its own type name.
 */
namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    public class NewWorkDataBranchConfig : NewDalnoroBranchConfig
    {
    }
}
