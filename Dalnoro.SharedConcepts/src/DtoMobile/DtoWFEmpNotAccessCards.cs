/*
 * Pairs a 64-bit employee number with a 16-bit card number.
 */
using System;

namespace Dalnoro.SharedConcepts.DtoMobile
{
    public class DtoWFEmpNotAccessCards
    {
        public long Emp_No { get; set; }
        public Int16 Card_No { get; set; }

    }
}
