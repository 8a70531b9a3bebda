/*
 * Plain data holder for one received person's identity fields, with no logic or validation.
 */
namespace Dalnoro.ExternalServices.Models.UniModels
{
    public class EmployeeReceive
    {
        public int PersonId { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public int Gender { get; set; }
        public string NationalId { get; set; }
    }
}
