/*
 * Holds one employee's row for a given Year and Month, with thirty-one nullable Int16 slots named
 * D1 through D31 and a separate Int32 Days value. No code here fills or checks the slots, so
 * nothing in this class keeps Days in step with how many of them are set.
 */
using System;
using Dalnoro.SharedConcepts;
using MD.PersianDateTime;

namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
	public class NewEmpShift
	{
		
		public System.Int32 Id { get; set; }
            
		/// <summary>
		/// Emp_No is Int64 here, while NewChangeGroupsStatisticsResult uses Int32, so copying
		/// between them needs a narrowing conversion.
		/// </summary>
		public System.Int64 Emp_No { get; set; }
            
		public System.Int32 Year { get; set; }
            
		public System.Int32 Month { get; set; }
            
		/// <summary>
		/// Each slot starts as null, so an unset slot stays distinct from a stored zero; Int16
		/// limits stored values to -32768 through 32767.
		/// </summary>
		public System.Int16? D1 { get; set; }
            
		public System.Int16? D2 { get; set; }
            
		public System.Int16? D3 { get; set; }
            
		public System.Int16? D4 { get; set; }
            
		public System.Int16? D5 { get; set; }
            
		public System.Int16? D6 { get; set; }
            
		public System.Int16? D7 { get; set; }
            
		public System.Int16? D8 { get; set; }
            
		public System.Int16? D9 { get; set; }
            
		public System.Int16? D10 { get; set; }
            
		public System.Int16? D11 { get; set; }
            
		public System.Int16? D12 { get; set; }
            
		public System.Int16? D13 { get; set; }
            
		public System.Int16? D14 { get; set; }
            
		public System.Int16? D15 { get; set; }
            
		public System.Int16? D16 { get; set; }
            
		public System.Int16? D17 { get; set; }
            
		public System.Int16? D18 { get; set; }
            
		public System.Int16? D19 { get; set; }
            
		public System.Int16? D20 { get; set; }
            
		public System.Int16? D21 { get; set; }
            
		public System.Int16? D22 { get; set; }
            
		public System.Int16? D23 { get; set; }
            
		public System.Int16? D24 { get; set; }
            
		public System.Int16? D25 { get; set; }
            
		public System.Int16? D26 { get; set; }
            
		public System.Int16? D27 { get; set; }
            
		public System.Int16? D28 { get; set; }
            
		public System.Int16? D29 { get; set; }
            
		public System.Int16? D30 { get; set; }
            
		public System.Int16? D31 { get; set; }
            
		/// <summary>
		/// Days has no link in this class to the slots above; its value is whatever the caller
		/// assigns.
		/// </summary>
		public System.Int32 Days { get; set; }
            
	}
}
