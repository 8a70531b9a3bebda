namespace Dalnoro.Framework.BusinessBase.Self.Dto
{
    /// <summary>
    /// The pairing fields that the calculation's data file adapter (Singletons.DataFileAdapter)
    /// reads and writes on a self-service punch: its upload id and whether it is frozen.
    /// </summary>
    public partial class SelfDataOrganizerDataFileInfo
    {
        public short Old_UploadId { get; set; }

        public bool Freeze { get; set; }
    }
}
