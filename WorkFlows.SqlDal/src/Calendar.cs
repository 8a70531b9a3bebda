/*
 * Returns the calendar entries between two dates by passing the inherited BranchList and both
 * dates to the workflow service; the class keeps no state of its own.
 */
using System;
using System.Collections.Generic;
using Dalnoro.SharedConcepts.Dto;

namespace WorkFlows.SqlDal
{
    public class Calendar : BaseDAL
    {
        #region Constructors
        public Calendar(WorkFlowsDatabase owner) : base(owner)
        {
        }
        #endregion

        public List<DtoCalendarStandardFormat> GetList(DateTime startDate, DateTime endDate)
        {
            return WFService.CalendarGetWithInterval(BranchList, startDate, endDate);
        }
    }
}
