/*
 * Plain data holder pairing an employee number with an integer Date, a DateTime and a new branch
 * code.
 */
using System;

namespace Dalnoro.ServiceShared.Dto.Shared
{
    public class NewEmpBranch
    {
        public int Id { get; set; }

        public long Emp_No { get; set; }

        public int Date { get; set; }

        public DateTime DateStandard { get; set; }

        public int NewBranchCode { get; set; }
    }
}
