/*
 * Maps one monthly calendar row for a branch: a Year and Month, an Int16 value for each day number
 * from D1 to D31, a separate Days value and a branch code. The properties only hold column data;
 * the class does no calculation.
 */
using System;
using System.Data.Entity;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace Dalnoro.Data
{
    public class Calen:EntityBaseType
    {
        public const string TableName="Calen";
		public Calen() { }
		public Int32 Id { get; set; }
		public Int32 Year { get; set; }
		public Int32 Month { get; set; }
		/// <summary>
		/// Every row has all 31 day columns, so D29 to D31 exist even for months that do not have
		/// those days.
		/// </summary>
		public Int16 D1 { get; set; }
		public Int16 D2 { get; set; }
		public Int16 D3 { get; set; }
		public Int16 D4 { get; set; }
		public Int16 D5 { get; set; }
		public Int16 D6 { get; set; }
		public Int16 D7 { get; set; }
		public Int16 D8 { get; set; }
		public Int16 D9 { get; set; }
		public Int16 D10 { get; set; }
		public Int16 D11 { get; set; }
		public Int16 D12 { get; set; }
		public Int16 D13 { get; set; }
		public Int16 D14 { get; set; }
		public Int16 D15 { get; set; }
		public Int16 D16 { get; set; }
		public Int16 D17 { get; set; }
		public Int16 D18 { get; set; }
		public Int16 D19 { get; set; }
		public Int16 D20 { get; set; }
		public Int16 D21 { get; set; }
		public Int16 D22 { get; set; }
		public Int16 D23 { get; set; }
		public Int16 D24 { get; set; }
		public Int16 D25 { get; set; }
		public Int16 D26 { get; set; }
		public Int16 D27 { get; set; }
		public Int16 D28 { get; set; }
		public Int16 D29 { get; set; }
		public Int16 D30 { get; set; }
		public Int16 D31 { get; set; }
		public Int32 Days { get; set; }
		public Int32 BranchCode { get; set; }
		/// <summary>
		/// Virtual so Entity Framework can load the related Branch lazily through a proxy.
		/// </summary>
		public virtual Branch Branch { get; set; }
    }
}
