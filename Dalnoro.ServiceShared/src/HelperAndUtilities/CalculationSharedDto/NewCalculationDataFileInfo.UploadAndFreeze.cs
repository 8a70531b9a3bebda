namespace Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto
{
    /// <summary>
    /// The pairing fields that the calculation's data file adapter (Singletons.DataFileAdapter)
    /// reads and writes on a punch: its upload id, its calculation code, whether it is frozen,
    /// and whether pairing has settled it.
    /// </summary>
    public partial class NewCalculationDataFileInfo
    {
        public short Old_UploadId { get; set; }

        public short Old_DbUploadDataId { get; set; }

        public bool Freeze { get; set; }

        public bool? TayinHokm { get; set; }
    }
}
