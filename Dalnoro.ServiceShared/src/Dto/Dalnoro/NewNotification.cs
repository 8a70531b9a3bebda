/*
 * Notification record carrying number, title, content, date range, branch, an optional attachment
 * and the employee links it targets.
 */
using System;
using System.Collections.Generic;
using Dalnoro.SharedConcepts;
using MD.PersianDateTime;

namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
	public class NewNotification
	{
		
		public System.Int32 Id { get; set; }
            
		public System.String NotificationNumber { get; set; }
            
		public System.Int32 IssueDate { get; set; }
            
		public System.String Title { get; set; }
            
		public System.String NotificationContent { get; set; }
            
		public System.Int32 StartDate { get; set; }
            
		public System.Int32 EndDate { get; set; }
            
		public System.Boolean SendToAll { get; set; }
            
		public System.Int32 BranchCode { get; set; }
            
		/// <summary>
		/// The attachment bytes and AttachmentName are separate properties, so nothing here checks
		/// that both are set together.
		/// </summary>
		public System.Byte[] Attachment { get; set; }
            
		public System.String AttachmentName { get; set; }
            
		/// <summary>
		/// The list is not initialized, so EmpNots stays null until assigned.
		/// </summary>
		public List<NewEmpNot> EmpNots { get; set; }
            
	}
}
