/*
 * Entity holding one employee's shift values for a single Year and Month, one nullable short per
 * day, plus a Days count and navigation properties to both ViewEmployee and Employee.
 */
namespace Dalnoro.Data
{
    public class EmpShift : EntityBaseType
    {
        //Variables

        public const string TableName = "EmpShift";

        //Attributes

        public int Id { get; set; }
        public int Emp_No { get; set; }
        /// <summary>
        /// Year and Month together pick the period that the D1 to D31 columns describe, so each row
        /// covers exactly one calendar month.
        /// </summary>
        public int Year { get; set; }
        public int Month { get; set; }
        /// <summary>
        /// A null in a day column leaves that day without a value. In months shorter than 31 days,
        /// the trailing columns have no matching date: February leaves D29 to D31 without a date,
        /// or D30 and D31 in a leap year.
        /// </summary>
        public short? D1 { get; set; }
        public short? D2 { get; set; }
        public short? D3 { get; set; }
        public short? D4 { get; set; }
        public short? D5 { get; set; }
        public short? D6 { get; set; }
        public short? D7 { get; set; }
        public short? D8 { get; set; }
        public short? D9 { get; set; }
        public short? D10 { get; set; }
        public short? D11 { get; set; }
        public short? D12 { get; set; }
        public short? D13 { get; set; }
        public short? D14 { get; set; }
        public short? D15 { get; set; }
        public short? D16 { get; set; }
        public short? D17 { get; set; }
        public short? D18 { get; set; }
        public short? D19 { get; set; }
        public short? D20 { get; set; }
        public short? D21 { get; set; }
        public short? D22 { get; set; }
        public short? D23 { get; set; }
        public short? D24 { get; set; }
        public short? D25 { get; set; }
        public short? D26 { get; set; }
        public short? D27 { get; set; }
        public short? D28 { get; set; }
        public short? D29 { get; set; }
        public short? D30 { get; set; }
        public short? D31 { get; set; }
        public int Days { get; set; }

        //References

        public virtual ViewEmployee ViewEmployee { get; set; }
        public virtual Employee Employee { get; set; }
    }
}
