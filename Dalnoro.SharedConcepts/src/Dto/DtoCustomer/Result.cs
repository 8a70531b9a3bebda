/*
 * Wraps a T payload with two integer codes, a success flag and a message; nothing here checks that
 * they agree.
 */
namespace Dalnoro.SharedConcepts.Dto.DtoCustomer
{
    public class Result<T>
    {
        public T Data { get; set; }
        public int OperationResultCode { get; set; }

        public int ResponseStatusCode { get; set; }

        public bool OperationSuccessful { get; set; }

        public string Message { get; set; }

    }
}
