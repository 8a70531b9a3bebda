/*
 * Pairs a device number with a selection flag for one selectable device row.
 */
namespace Dalnoro.Web.Models
{
    public class SelectableDevices1Model
    {
        public SelectableDevices1Model()
        {
        }

        public int DeviceNumber { get; set; }

        public bool IsSelected { get; set; }
    }
}
