/*
 * Extends the employee summary DTO with one extra string, SelfPresalePassword.
 */
namespace Dalnoro.Business.Self.Dto
{
    public class SelfEmployeePresaleAccount: SelfEmployeeSummaryInformation
    {
        public string SelfPresalePassword { get; set; }
    }
}
