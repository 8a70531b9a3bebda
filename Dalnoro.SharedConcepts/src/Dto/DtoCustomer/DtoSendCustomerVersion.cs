/*
 * Pairs a Serial_No string with a CurrentVersion string.
 */
namespace Dalnoro.SharedConcepts.Dto.DtoCustomer
{
    public class DtoSendCustomerVersion
    {
        public string Serial_No { get; set; }
        public string CurrentVersion { get; set; }
    }
}
