/*
 * Adds nothing to NewMorMam beyond a parameterless constructor.
 */
namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    public class NewWorkDataMorMamInfo : NewMorMam
    {
        public NewWorkDataMorMamInfo() { }
    }
}
