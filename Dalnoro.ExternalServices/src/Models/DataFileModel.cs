/*
 * Adds short status, integer duration and application id to BaseDataFileModel's members.
 */
namespace Dalnoro.ExternalServices.Models
{
    public class DataFileModel : BaseDataFileModel
    {
        public short Status { get; set; }
        public int Duration { get; set; }
        public int ApplicationId { get; set; }
    }
}
