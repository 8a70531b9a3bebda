using Dalnoro.SharedConcepts;
using System;

namespace Dalnoro.ExternalServices.Models
{
    /// <summary>
    /// This is the outgoing employee shape. EmployeeNumber and PersonalNumber are separate
    /// identifiers and both are 64-bit.
    /// </summary>
    public class EmployeeModel
    {
        public string FirstName { get; set; }

        public string LastName { get; set; }

        public long EmployeeNumber { get; set; }

        public long PersonalNumber { get; set; }

        /// <summary>
        /// Sex is a byte code, unlike the int Gender in EmployeeReceive, so a conversion is needed
        /// between the two.
        /// </summary>
        public Byte Sex { get; set; }

        public int SectionNumber { get; set; }

        public int GradeNumber { get; set; }

        public int PositionNumber { get; set; }

        /// <summary>
        /// تاریخ شروع به کار
        /// </summary>
        public DateTime StartDate { get; set; }

        /// <summary>
        /// تاریخ پایان به کار
        /// </summary>
        public DateTime? EndDate { get; set; }

        /// <summary>
        /// نقل و انتقالی می باشد یا خیر
        /// </summary>
        public Boolean IsCut { get; set; }

        /// <summary>
        ///   کد ملی سجم
        /// </summary>
        public String NationalId { get; set; }

        /// <summary>
        /// شماره همراه
        /// </summary>
        public String MobileNumber { get; set; }
    }
}
