/*
 * Holds a gate's identifier, title, description and branch code, and is the type NewDevice
 * references through Gate.
 */
namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    public class NewGate
    {
        #region Properties

        public int GateId { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public int BranchCode { get; set; }

        #endregion
    }
}
