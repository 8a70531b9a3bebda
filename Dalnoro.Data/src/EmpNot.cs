/*
 * Entity linking an employee number to a notification id, with the linked notification reachable
 * through the Notification navigation property.
 */
namespace Dalnoro.Data
{
    public class EmpNot : EntityBaseType
    {
        public int Id { get; set; }
        public int Emp_No { get; set; }
        public int NotificationId { get; set; }
       
        public virtual Notification Notification { get; set; }
    }
}
