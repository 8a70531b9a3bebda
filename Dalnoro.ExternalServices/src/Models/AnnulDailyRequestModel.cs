/*
 * Request body holding a reference number, an employee number and an integer start date.
 */
using System.Net.Http;
using System.Web.Http;

namespace Dalnoro.ExternalServices.Models
{
    public sealed class AnnulDailyRequestModel
    {
        public long RefNumber { get; set; }
        public long EmployeeNumber { get; set; }
        public int StartDate { get; set; }
    }
}
