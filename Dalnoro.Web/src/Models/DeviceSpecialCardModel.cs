/*
 * Holds one employee's settings for a device card: ids, display strings, a password, and boolean
 * flags, two of which have FirstState companions.
 */
namespace Dalnoro.Web.Models
{
    public class DeviceSpecialCardModel
    {
        /// <summary>
        /// Sets the four strings to empty so they are not null on a fresh instance; numbers and
        /// flags keep their defaults of zero and false.
        /// </summary>
        public DeviceSpecialCardModel()
        {
            FamilyName = "";
            SectionTitle = "";
            WorkingStatus = "";
            Password = "";
        }

        public int Id { get; set; }

        public int Emp_No { get; set; }

        public string FamilyName { get; set; }

        public string SectionTitle { get; set; }

        public string WorkingStatus { get; set; }

        public int DeviceNumber { get; set; }

        public string Password { get; set; }

        public bool WithoutFP { get; set; }

        public bool WithoutFPFirstState { get; set; }

        public bool Unauthorized { get; set; }

        public bool UnauthorizedFirstState { get; set; }

        public bool FingerPrint { get; set; }

        public bool Face { get; set; }
    }
}
