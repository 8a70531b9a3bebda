/*
 * Data holder pairing an employee number with the count of its group changes.
 */
using System;
using Dalnoro.SharedConcepts;
using MD.PersianDateTime;

namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
	public class NewChangeGroupsStatisticsResult
	{
		
		public System.Int32 Emp_No { get; set; }
            
		public System.Int32 CountOfGroupChange { get; set; }
            
	}
}
