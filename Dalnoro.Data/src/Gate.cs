/*
 * Entity for a gate belonging to a branch, with its devices, user-gate links and sections as
 * navigation lists. The constructor starts all three lists empty.
 */
namespace Dalnoro.Data
{
    using System.Collections.Generic;

    public class Gate : EntityBaseType
    {
        public Gate()
        {
            this.Devices = new List<Device>();
            this.UserGates = new List<UserGate>();
            this.ViewSections = new List<Section>();
        }

        public int GateId { get; set; }

        public string Title { get; set; }

        public string Description { get; set; }
        public int BranchCode { get; set; }

        public const string TableName = "Gates";
        public virtual List<Device> Devices { get; set; }
        public virtual Branch Branch { get; set; }
        public virtual List<UserGate> UserGates { get; set; }

        /// <summary>
        /// Despite its name, this list holds Section entities.
        /// </summary>
        public virtual List<Section> ViewSections { get; set; }
    }
}
