/*
 * Carries one employee's name, numbers, contact fields, grade, position and service dates as a
 * plain data object with no logic of its own.
 */
using System;

namespace Dalnoro.ExternalServices.Models
{
    public class EmployeeModelWithCustomSection
    {
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public long PersonalNumber { get; set; }
        public byte Sex { get; set; }
        public string CustomSectionNumber { get; set; }
        public int GradeNumber { get; set; }
        public int PositionNumber { get; set; }
        public DateTime StartDate { get; set; }
        /// <summary>
        /// Nullable, unlike StartDate, so an employee with no end date can be represented.
        /// </summary>
        public DateTime? EndDate { get; set; }
        public string NationalId { get; set; }
        public string MobileNumber { get; set; }
    }
}
