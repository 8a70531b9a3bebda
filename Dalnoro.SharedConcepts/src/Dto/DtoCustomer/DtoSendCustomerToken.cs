/*
 * Carries one free-form Parameters string; nothing parses it here.
 */
namespace Dalnoro.SharedConcepts.Dto.DtoCustomer
{
    public class DtoSendCustomerToken
    {
        public string Parameters { get; set; }
    }
}
