/*
 * One history entry holding the cut state, its Persian change date and the reason.
 */
namespace Dalnoro.Web.Models
{
    public class EmployeeLogIsCutViewModel
    {
        public bool IsCut { get; set; }

        public string PersianChangeDate { get; set; }

        public string Reason { get; set; }
    }
}
