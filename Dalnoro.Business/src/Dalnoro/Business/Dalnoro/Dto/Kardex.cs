/*
 * Holds an Emp_No, its RemainKardexAtStartDate and a KardexRecords list that the constructor
 * starts empty, so adding needs no null check.
 */
using System.Collections.Generic;

namespace Dalnoro.Business.Dalnoro.Dto
{
    public class Kardex
    {
        public Kardex()
        {
            KardexRecords = new List<KardexRecord>();
        }
        public int Emp_No { get; set; }
        public RemainKardexExtendedInformation RemainKardexAtStartDate { get; set; }
        public List<KardexRecord> KardexRecords { get; set; }
    }
}
