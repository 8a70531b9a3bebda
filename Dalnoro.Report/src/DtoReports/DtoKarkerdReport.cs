/*
 * Report row for a Karkerd record that adds personal and section fields and builds display names
 * in both given-first and family-first order.
 */
using Dalnoro.SharedConcepts.Dto;

namespace Dalnoro.Report.DtoReports
{
    public class DtoKarkerdReport : DtoKarkerd
    {
        public string Name { get; set; }
        public string Family { get; set; }
        public string NationalId { get; set; }
        public string SectionTitle { get; set; }
        public string NameFamily { get { return Name + " " + Family; } }
        public string FamilyName { get { return Family + " " + Name; } }
        public string FullName { get { return $"{NameFamily} ({Emp_No})"; } }


    }
}
