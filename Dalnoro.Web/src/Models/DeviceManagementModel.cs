/*
 * Bundles a device model, a grid model, a change-password model and a products JSON string so one
 * view can receive them together.
 */
using System.Web;

namespace Dalnoro.Web.Models
{
    public class DeviceManagementModel
    {
        public DeviceManagementModel()
        {
            
        }

        public DeviceModel DeviceViewModel { get; set; }

        public MdsKnockoutGridViewModel GridViewModel { get; set; }

        public ChangePasswordModel ChangePassword { get; set; }

        public string AllProductsInJsonFormat { get; set; }
    }
}
