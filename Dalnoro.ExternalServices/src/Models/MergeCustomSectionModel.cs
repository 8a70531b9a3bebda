/*
 * Pairs a source and a destination custom section code, both strings.
 */
namespace Dalnoro.ExternalServices.Models
{
    public class MergeCustomSectionModel
    {
        public string SourceCustomSectionCode { get; set; }
        public string DestinationCustomSectionCode { get; set; }
    }
}
