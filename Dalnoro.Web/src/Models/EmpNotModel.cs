/*
 * Pairs an employee number with a notification id; NotificationModel.EmpNots holds a list of
 * these.
 */
namespace Dalnoro.Web.Models
{
    public class EmpNotModel
    {
        public int Id { get; set; }
        public int Emp_No { get; set; }
        public int NotificationId { get; set; }
    }
}
