/*
 * Holds a token string and a password as plain settable properties.
 */
namespace Dalnoro.SharedConcepts.Dto.DtoCustomer
{
    public class DtoGetToken
    {
        public string token { get; set; }
        public string Password { get; set; }

    }
}
