/*
 * Carries the accepted date range and title; Duration counts both end days.
 */
using System;

namespace WorkFlows.Web.Employee.UC
{
    public class AcceptFields
    {
        public DateTime FDate { get; set; }
        public DateTime ToDate { get; set; }
        public int Duration => ToDate.Subtract(FDate).Days + 1;
        public string Title { get; set; }
    }
}
