/*
 * Pairs a serial number with one ExternalServiceTypeEnumeration value, which may combine several
 * bits.
 */
namespace ZENMEFEN.WebSetup.Definitions
{
    public class ExternalServiceProgramInfo
    {
        public int SerialNumber { get; set; }

        public ExternalServiceTypeEnumeration ActiveService { get; set; }
    }
}
