/*
 * Holds an Emp_No with an int Date, a Type, Babat text and a long RefNumber.
 */
using System;

namespace Dalnoro.Business.Dalnoro.Dto
{
    public class PersonelInMorMam
    {
        public int Emp_No { get; set; }
        public int Date { get; set; }
        public int Type { get; set; }
        public string Babat { get; set; }
        public long RefNumber { get; set; }
    }
}
