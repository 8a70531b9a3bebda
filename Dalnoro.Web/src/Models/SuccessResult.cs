using Dalnoro.SharedConcepts.Dto.DtoCustomer;

namespace Dalnoro.Web.Models
{
    /// <summary>
    /// The JSON reply of an action that went through: the shared reply envelope carrying its data,
    /// marked successful.
    /// </summary>
    public class SuccessResult<T> : Result<T>
    {
        public SuccessResult(T data)
        {
            Data = data;
            OperationSuccessful = true;
        }
    }
}
