/*
 * Data holder for a workflow card whose StartDate and EndDate setters also fill paired display
 * strings: a Persian-calendar short date, and a yyyy/MM/dd Persian-calendar string passed through
 * ToCurrentCultureNumber. The display strings stay null until their date is assigned. Because they
 * have public setters, a later direct assignment can change them without changing the date.
 */
using Dalnoro.SharedConcepts.WorkflowDto;
using System;

namespace Dalnoro.Web.Models
{
    public class WorkflowCardViewModel
    {
        /// <summary>
        /// These are backing fields, so reading StartDate or EndDate before assignment returns
        /// DateTime.MinValue.
        /// </summary>
        private DateTime _StartDate;
        private DateTime _EndDate;

        public WorkflowCardViewModel()
        { }

        public int Id { get; set; }
        public short Card_No { get; set; }
        public int BranchCode { get; set; }
        public string Title { get; set; }
        public string Sub_Title { get; set; }
        public string OneTitle { get; set; }
        public bool Rep_Active { get; set; }
        public bool Sys_Active { get; set; }
        public int WF_LimitValue { get; set; }
        public short R_S_Type { get; set; }
        public string ParamName { get; set; }
        public string KarkerdName { get; set; }
        public string DefaultTitle { get; set; }
        public string DefaulSubTitle { get; set; }
        public string DefaultOneTitle { get; set; }
        public short CardType { get; set; }
        /// <summary>
        /// IsDay is a short here, unlike the bool IsDay on ParallelApproveViewModel.
        /// </summary>
        public short IsDay { get; set; }
        public bool IsCertification { get; set; }
        public short? WF_CardType { get; set; }
        public int? WF_ActionID { get; set; }
        public int NotAccessEmployeeCount { get; set; }
        public DtoWorkflowCardType WorkFlowCardType { get; set; }
        public int ConfermedEmpNo { get; set; }
        public string ConfermedEmpName { get; set; }
        public DateTime EndDate
        {
            get
            {
                return _EndDate;
            }
            set
            {
                _EndDate = value;
                // Both strings are rebuilt on each assignment, so reassigning EndDate keeps them
                // in step. The second string uses the shared provider from
                // Support.FormatProviderHolder.
                EndDateFormatted = new MD.PersianDateTime.PersianDateTime(_EndDate).ToShortDateString();
                EndDatePersian = new MD.PersianDateTime.PersianDateTime(_EndDate).ToString("yyyy/MM/dd", Support.FormatProviderHolder.FormatProvider).ToCurrentCultureNumber();
            }
        }
        public DateTime StartDate
        {
            get
            {
                return _StartDate;
            }
            set
            {
                // The field is stored first because the two conversions below read _StartDate, not
                // value.
                _StartDate = value;
                StartDateFormatted = new MD.PersianDateTime.PersianDateTime(_StartDate).ToShortDateString();
                StartDatePersian = new MD.PersianDateTime.PersianDateTime(_StartDate).ToString("yyyy/MM/dd", Support.FormatProviderHolder.FormatProvider).ToCurrentCultureNumber();
            }
        }
        public string StartDatePersian { get; set; }
        public string EndDatePersian { get; set; }
        public string StartDateFormatted { get; set; }
        public string EndDateFormatted { get; set; }
        public int HistoryCount { get; set; }
    }
}
