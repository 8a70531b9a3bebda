/*
 * Defines the payload for saving a mobile request and a small duration record. Both only hold
 * values, with input rules expressed as DataAnnotations attributes.
 */
using Dalnoro.SharedConcepts.DalnoroDefinitions.WF;
using System;
using System.ComponentModel.DataAnnotations;
using WorkFlows.Model;

namespace Dalnoro.SharedConcepts.DtoMobile
{
    /// <summary>
    /// Inherits the members of BaseCls, so serialization and validation also cover them.
    /// </summary>
    public class DtoMobileRequestForSave : BaseCls
    {
        public int RequestId { get; set; }
        /// <summary>
        /// RequiredAttribute only rejects null or empty values, so on these non-nullable value
        /// types it always passes: an ActionId, Emp_No or Card_No of 0 or a default StartDate still
        /// validates.
        /// </summary>
        [Required]
        public ActionEnum ActionId { get; set; }
        [Required]
        public int Emp_No { get; set; }
        [Required]
        public short Card_No { get; set; }
        [Required]
        public DateTime StartDate { get; set; }
        /// <summary>
        /// The nullable members carry no Required attribute, so validation accepts them when they
        /// are absent.
        /// </summary>
        public DateTime? EndDate { get; set; }
        public int? StartTime { get; set; }
        public int? EndTime { get; set; }
        public int? Duration { get; set; }
        public string Description { get; set; }
        public bool IsFirstTimeShift { get; set; }
        public short? DeviceWent { get; set; }
        public short? DeviceBack { get; set; }
        public bool? LocationStatus { get; set; }
        public string Distination { get; set; }
        public string Source { get; set; }
        public double? TransferCost { get; set; }
        public string MissionTools { get; set; }
        public string MissionTamin { get; set; }
        public int? EZReasonId { get; set; }
        public int? TakerEmpNo { get; set; }
        public int? MamCntr1 { get; set; }
        public int? MamCntr2 { get; set; }
        public string ReserveText1 { get; set; }
    }
    /// <summary>
    /// Holds four integers, and this class enforces no relation among them.
    /// </summary>
    public class DtoMobileRequestDuration
    {
        public int ValueNext { get; set; }
        public int ValuePrevious { get; set; }
        public int TotalValues { get; set; }
        public int LimitValue { get; set; }
    }
}
