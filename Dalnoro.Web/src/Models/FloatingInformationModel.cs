/*
 * Carries one employee's floating settings: four time values held as preformatted strings, a short
 * count limit, and a FloatingToMor flag.
 */
namespace Dalnoro.Web.Models
{
    public class FloatingInformationModel
    {
        public int EmpNo { get; set; }
        public string DelayFloatingTimeFormatted { get; set; }
        public string HurryFloatingTimeFormatted { get; set; }
        public string ExitFloatingTimeFormatted { get; set; }
        public string MaxFloatingTimeFormatted { get; set; }
        public short MaxFloatingCount { get; set; }
        public bool FloatingToMor { get; set; }
    }
}
