/*
 * Adds nothing to NewParamFileYearly beyond a parameterless constructor.
 */
namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    public class NewWorkDataParamFileYearly : NewParamFileYearly
    {
        public NewWorkDataParamFileYearly() { }
    }

}
