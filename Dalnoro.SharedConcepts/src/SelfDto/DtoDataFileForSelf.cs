/*
 * Holds one plain record of a device reading for an employee on a date. It has no data-contract
 * attributes, TermCode may be null, and MealCodes can carry several codes.
 */
using System;
using System.Collections.Generic;
namespace Dalnoro.SharedConcepts.SelfDto
{
    public class DtoDataFileForSelf
    {
        public short RestCode { get; set; }
        public int DeviceNumber { get; set; }
        public long EmpNo { get; set; }
        public DateTime Date { get; set; }
        public int Time { get; set; }
        public short? TermCode { get; set; }
        public List<short> MealCodes { get; set; }

    }
}
