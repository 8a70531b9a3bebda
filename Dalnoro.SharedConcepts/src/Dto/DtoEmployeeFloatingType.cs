/*
 * Extends the employee summary DTO with an Int16 floating type and a boolean state.
 */
using System;

namespace Dalnoro.SharedConcepts.Dto
{
    public class DtoEmployeeFloatingType : DtoEmployeeSummaryInformation
    {
        public Int16 FloatingType { get; set; }

        public bool FloatingState { get; set; }
    }
}
