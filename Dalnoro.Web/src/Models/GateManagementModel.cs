/*
 * Groups a gate model and a grid model for one view; both start as null.
 */
using System.Web;

namespace Dalnoro.Web.Models
{
    public class GateManagementModel
    {
        public GateManagementModel()
        {
        }

        public GateModel GateViewModel { get; set; }

        public MdsKnockoutGridViewModel GridViewModel { get; set; }
    }
}
