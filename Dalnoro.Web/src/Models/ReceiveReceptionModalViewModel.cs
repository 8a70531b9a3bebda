/*
 * A plain data carrier with no logic, holding the employee's name, number and section, the request
 * id, and the guest's name, national code, phone, company and description.
 */
namespace Dalnoro.Web.Models
{
    public class ReceiveReceptionModalViewModel
    {
        public string NameFamily { get; set; }

        public int EmpNo { get; set; }

        public string SectionTitle { get; set; }
        
        public int RequestId { get; set; }

        public string GuestName { get; set; }

        public string NationalCode { get; set; }

        public string PhoneNO { get; set; }


        public string CompanyName { get; set; }

        public string Description { get; set; }
    }
}
