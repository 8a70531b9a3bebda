/*
 * Plain container grouping a branch code, a pay format, a list of pay structures and payroll info;
 * the list stays null until assigned.
 */
using System.Collections.Generic;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.SharedConcepts.Dto
{
    public class DtoPayStructureRelatedData
    {
        public int BranchCode { get; set; }

        public PayFormatEnumeration PayFormatEnum { get; set; }

        public List<DtoPayStructure> PayStructures { get; set; }

        public DtoPayrollInfo PayrollInfo { get; set; }
    }
}
