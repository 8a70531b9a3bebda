/*
 * Bundles a payroll file's name, its raw bytes and its PayFormatEnumeration value, so the three
 * travel together.
 */
namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    using global::Dalnoro.SharedConcepts.DalnoroDefinitions;

    public class NewPayrollFile
    {
        public string FileName { get; set; }
        public byte[] BytesOfFile { get; set; }
        public PayFormatEnumeration PayFormat { get; set; }
    }
}
