using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using AutoMapper;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.Dto;
using Support;

namespace Dalnoro.Web.Models
{
    // Stays out of the build: the two report models whose card lists name KarkardCardType
    // (PerformanceOverview, HourlyOffDuty, MeetingOffDuty, AnnualLeaveOffDuty) and KarkardCardNo
    // (FactorKarkardAytam, KasriKarkard, Bedehi, CompleteKarkardFrom1409To1406...): card codes of
    // another version whose values no part holds (CardTypeEnumeration and CardNumberEnumeration
    // carry none of these names).
    public class PerformanceReportModel : BaseReportModel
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
        public List<BranchCardModel> KarkardFactors { get; set; }
        public short SelectedKarkardFactor { get; set; }
    }

    public class HourlyPermitsInIntervalReportModel : BaseReportModel
    {
        private readonly List<short> _cardTypes;
        /// <summary>
        /// The card types are fixed once per instance, so every model of this report starts with
        /// the same three.
        /// </summary>
        public HourlyPermitsInIntervalReportModel()
        {
            _cardTypes = new List<short>() { (short)KarkardCardType.HourlyOffDuty, (short)KarkardCardType.MeetingOffDuty, (short)KarkardCardType.AnnualLeaveOffDuty };
        }
        public List<System.Int16> CardTypes
        {
            // This returns the same list built in the constructor. Changes a caller makes to it
            // stay with this instance, unlike the getters in PerformanceReportModel.
            get { return _cardTypes; }
        }
        /// <summary>
        /// The defaults "00:00" and "24:00" of this field and EndTimeFormatted cover the whole day
        /// until the user narrows them.
        /// </summary>
        [ColumnName("StartHour")]
        [SettingMetadata(MinValueWarning = -1, MaxValueWarning = 25, DefaultValue = "00:00")]
        [TimeValidation]
        public string StartTimeFormatted { get; set; }
        public int StartTime { get; set; }
        [SettingMetadata(MinValueWarning = -1, MaxValueWarning = 25, DefaultValue = "24:00")]
        [TimeValidation]
        [ColumnName("EndHour")]
        public string EndTimeFormatted { get; set; }
        public int EndTime { get; set; }
    }

}
