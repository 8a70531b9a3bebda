/*
 * Result type that adds no members to the shared clock result fields.
 */
namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    public class NewClockVersionInfo : NewClockOperationResult
    {
    }
}
