/*
 * Plain settable pair that links a section number to a shift number.
 */
using System;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Framework.BusinessBase.Dalnoro.Dto
{
    public class SectionShift
    {
        public int Sec_No { get; set; }


        public Int16 Shift_No { get; set; }
    }
}
