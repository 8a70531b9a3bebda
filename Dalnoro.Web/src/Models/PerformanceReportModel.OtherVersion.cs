using System.Collections.Generic;

namespace Dalnoro.Web.Models
{
    // Stays out of the build: another version's. These card lists name KarkardCardType and KarkardCardNo
    // (PerformanceOverview, FactorKarkardAytam, CompleteKarkardFrom1409To1406, HourlyOffDuty...), which stand
    // in no part and whose card numbers no enumeration here holds; moved unchanged from PerformanceReportModel.cs.
    public partial class PerformanceReportModel
    {
        public List<System.Int16> CardTypes
        {
            // A new list is built on every read, so adding to or removing from the returned list
            // changes nothing the next caller sees.
            get { return new List<System.Int16> { (System.Int16)KarkardCardType.PerformanceOverview }; }
        }
        public List<System.Int16> CardNoes
        {
            // A new list is built on every read as well. Any change to the card numbers a
            // performance report uses has to be made here.
            get { return new List<System.Int16> { (System.Int16)KarkardCardNo.FactorKarkardAytam, (System.Int16)KarkardCardNo.KasriKarkardAytam, (System.Int16)KarkardCardNo.BedehiAytam, (System.Int16)KarkardCardNo.FactorKarkard, (System.Int16)KarkardCardNo.KasriKarkard, (System.Int16)KarkardCardNo.Bedehi, (System.Int16)KarkardCardNo.Overtime, (System.Int16)KarkardCardNo.CompleteKarkardFrom1409To1406, (System.Int16)KarkardCardNo.CompleteKarkardFrom1406To1310,(System.Int16)KarkardCardNo.FactorKarkardbyKarkardNo62,(System.Int16)KarkardCardNo.CompleteKarkardFrom1406To1310byKarkardNo63 }; }
        }
    }

    public partial class HourlyPermitsInIntervalReportModel
    {
        /// <summary>
        /// The card types are fixed once per instance, so every model of this report starts with
        /// the same three.
        /// </summary>
        public HourlyPermitsInIntervalReportModel()
        {
            _cardTypes = new List<short>() { (short)KarkardCardType.HourlyOffDuty, (short)KarkardCardType.MeetingOffDuty, (short)KarkardCardType.AnnualLeaveOffDuty };
        }
    }
}
