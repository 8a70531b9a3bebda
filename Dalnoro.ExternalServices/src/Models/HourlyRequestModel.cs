/*
 * DataFileModel with one extra integer tolerance field.
 */
namespace Dalnoro.ExternalServices.Models
{
    public class HourlyRequestModel : DataFileModel
    {
        public int Tolerance { get; set; }
    }
}
