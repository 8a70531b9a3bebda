/*
 * Link row tying one employee number to one notification through NotificationId;
 * NewNotification.EmpNots collects these.
 */
using System;
using Dalnoro.SharedConcepts;
using MD.PersianDateTime;

namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
	public class NewEmpNot
	{
		
		public System.Int32 Id { get; set; }
            
		public System.Int64 Emp_No { get; set; }
            
		public System.Int32 NotificationId { get; set; }
            
	}
}
