
/*
 * Adds a floating type code and on/off state to the employee summary.
 */
namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    public class NewEmployeeFloatingType : NewDalnoroEmployeeSummary
    {
        public short FloatingType { get; set; }
        public bool FloatingState { get; set; }
    }
}
