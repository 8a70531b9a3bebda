/*
 * Carries an outcome as a success flag, an error code and message, and a double reference id.
 */
namespace Dalnoro.SharedConcepts.DtoMobile
{
    public class DtoResult
    {
        public int ErrorCode { get; set; }
        public double ReferenceId { get; set; }
        public string ErrorMessage { get; set; }
        public bool Successfull { get; set; }
    }
}
