/*
 * Request data carrying a source year, a first-Saturday flag and the employee numbers to process.
 */
using System.Collections.Generic;

namespace Dalnoro.Business.Dalnoro.Dto
{
    public class EmpShiftMoveToNextYear
    {
        public int SourceYear { get; set; }

        public bool MoveFromFirstSaturday { get; set; }

        public List<int> EmployeeNumbers { get; set; }
    }
}
