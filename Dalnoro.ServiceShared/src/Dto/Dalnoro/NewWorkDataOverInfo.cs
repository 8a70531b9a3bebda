/*
 * Adds nothing to NewOver beyond a parameterless constructor.
 */
namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    public class NewWorkDataOverInfo: NewOver
    {
        public NewWorkDataOverInfo() { }
    }
}
