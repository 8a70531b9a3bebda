/*
 * Attendance report row that adds employee and section fields, display names, and the first entry
 * time.
 */
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using System.Linq;

namespace Dalnoro.Report.DtoReports
{
    public class DtoMorMamWithAttendances : DtoMorMamWithAttendance
    {
        public string Name { get; set; }
        public string Family { get; set; }
        public string NationalId { get; set; }
        public string SectionTitle { get; set; }
        public string NameFamily { get { return Name + " " + Family; } }
        public string FamilyName { get { return Family + " " + Name; } }
        public string FullName { get { return $"{NameFamily} ({Emp_No})"; } }
        public string FirstTime
        {
            get
            {
                // Takes whatever element comes first in DataFileInData without sorting, so the
                // result depends on the order the list was filled; an empty list gives an empty
                // string.
                var firstTime = DataFileInData.FirstOrDefault();
                if (firstTime != null)
                    return firstTime.Time.ToTimeFormat();
                else
                    return string.Empty;
            }
        }

    }
}
