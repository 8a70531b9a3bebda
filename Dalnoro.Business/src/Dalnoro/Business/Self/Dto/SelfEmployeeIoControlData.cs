/*
 * Pairs IoControl with MinHozoor4Meal as a standalone object with no employee summary base.
 */
namespace Dalnoro.Business.Self.Dto
{
    public class SelfEmployeeIoControlData
    {
        public SelfEmployeeIoControlData()
        {
        }

        public short IoControl { get; set; }

        public int MinHozoor4Meal { get; set; }
    }
}
