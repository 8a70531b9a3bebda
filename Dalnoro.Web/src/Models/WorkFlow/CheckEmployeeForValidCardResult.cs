/*
 * Carries the input for an employee card check and the resulting message and validity flag.
 */
namespace Dalnoro.Web.Models.WorkFlow
{

    public class CheckEmployeeForValidCard
    {
        public int EmpNo { get; set; }
        public int CardNo { get; set; }
        public bool IsDay { get; set; }
    }

    public class CheckEmployeeForValidCardResult
    {
        public string Message { get; set; }
        /// <summary>
        /// A result whose flag is never set reads as not valid.
        /// </summary>
        public bool IsValid { get; set; } = false;
    }
}
