/*
 * Holds one employee-role assignment for the workflow screens: the employee, role and section, a
 * set of permission flags, a day limit, start and end dates kept as text, and lists of actions and
 * of related employees, sections and limit managers. The two read-only date properties derive
 * Persian-calendar short dates from the stored date strings on every read, so they follow any
 * change to StartDate or EndDate without a separate update.
 */
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.WorkflowDto;
using Support;
using System;
using System.Collections.Generic;
using System.Web;

namespace Dalnoro.Web.Models
{
    public class WorkflowEmployeeRoleViewModel
    {
        public WorkflowEmployeeRoleViewModel() { }
        public int Id { get; set; }
        public int Emp_No { get; set; }
        public int RoleId { get; set; }
        public string FullName { get; set; }
        public string SectionTitle { get; set; }
        public int SecNo { get; set; }
        public bool JustShift { get; set; }
        public bool? ShowRequest { get; set; }
        public bool? ShowReview { get; set; }
        public bool ShowOvers { get; set; }
        public bool? SetNiabati { get; set; }
        public bool? SetConferment { get; set; }
        public bool? SetSubstitute { get; set; }
        public bool? PrintAccess { get; set; }
        public int LimitDays { get; set; }
        public string StartDate { get; set; }

        [ColumnName("StartDate")]
        public string StartPersianDateTime1
        {
            // Parses StartDate with the current culture each time it is read; a null, empty or
            // unparsable value gives an empty string instead of an exception.
            get
            {
                DateTime normalDateTime;
                if (DateTime.TryParse(StartDate, out normalDateTime))
                {
                    // The parsed Gregorian value is rebuilt as a PersianDateTime and reduced to
                    // its short Persian date text.
                    MD.PersianDateTime.PersianDateTime persianDateTime = new MD.PersianDateTime.PersianDateTime(normalDateTime);
                    return persianDateTime.ToShortDateString();
                }
                else
                {
                    return string.Empty;
                }
            }
        }
        public string EndDate { get; set; }
        [ColumnName("StartDate")]
        public string EndPersianDateTime1
        {
            // Follows the same parse-then-convert path as the start date, applied to EndDate, with
            // the same empty-string result when parsing fails.
            get
            {
                DateTime normalDateTime;
                if (DateTime.TryParse(EndDate, out normalDateTime))
                {
                    MD.PersianDateTime.PersianDateTime persianDateTime = new MD.PersianDateTime.PersianDateTime(normalDateTime);
                    return persianDateTime.ToShortDateString();
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        public int AccessDomain { get; set; }
        public int CountPermissions { get; set; }
        public string AccessPermissions { get; set; }
        public List<int> SelectedActionIds { get; set; }
        public List<DtoWorkflowAction> Actions { get; set; }
        public List<DtoWorkflowEmployeeInfoWithRole> UnFreeEmployees { get; set; }
        public List<DtoSection> UnFreeSections { get; set; }
        public List<DtoWorkflowLimitManager> WorkflowLimitManager { get; set; }
    }
}
