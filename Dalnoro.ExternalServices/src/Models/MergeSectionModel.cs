namespace Dalnoro.ExternalServices.Models
{
    /// <summary>
    /// The section whose members move and the section they are merged into.
    /// </summary>
    public class MergeSectionModel
    {
        public int SourceSectionCode { get; set; }
        public int DestinationSectionCode { get; set; }
    }
}
