/*
 * Pairs an EmpType_No number with a Title, both plain settable properties.
 */
namespace Dalnoro.ServiceShared.Dto.Shared
{
    public class NewEmpTypeSummary
    {
        public string Title { get; set; }
        public int EmpType_No { get; set; }

    }
}
