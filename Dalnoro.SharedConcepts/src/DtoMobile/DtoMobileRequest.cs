/*
 * Holds one workflow request card as a flat data object: identity, action, employee, dates and
 * times, manager, mission, leave and approval details, with DataAnnotations `Required` marks on
 * key members. Most members are plain stored values. A few read-only views are computed on each
 * read: the card title falls back to derived text, and the Persian end date and start-time string
 * are built from other properties through the utility extensions. The values written to those
 * computed views are discarded.
 */
using System;
using System.ComponentModel.DataAnnotations;
using DalnoroDefinitions = Dalnoro.SharedConcepts.DalnoroDefinitions;
using WorkFlows.Model;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;

namespace Dalnoro.SharedConcepts.DtoMobile {
   public partial class DtoMobileRequest : BaseCls {

      /// <summary>
      /// Backing store for CardTitle. The getter returns it as is whenever it is non-empty, and
      /// only otherwise builds a fallback title.
      /// </summary>
      private string cardTitle;

      public int RequestId { get; set; }

      [Required]
      public DalnoroDefinitions.WF.ActionEnum ActionId { get; set; }

      [Required]
      public short CardNo { get; set; }

      public bool IsDay { get; set; }

      /// <summary>
      /// Fallback order when no title is stored: first, a WF_CardType equal to
      /// WFCardTypeEnum.DataFile gets a fixed title; next, a Cancel action gets the prefix;
      /// anything else gives an empty string. For example, with no stored title, a DataFile card
      /// type and a Cancel action, the getter returns the DataFile title, because that check runs
      /// first.
      /// </summary>
      public string CardTitle {
         get {
            if(!string.IsNullOrEmpty(this.cardTitle)) {
               return this.cardTitle;
            } else {
               if(this.WF_CardType == (int)DalnoroDefinitions.WF.WFCardTypeEnum.DataFile) {   //کارت تردد
                  return "اضافه کار تردد";
               } else if(this.ActionId == DalnoroDefinitions.WF.ActionEnum.Cancel) {
                  // For a cancel this returns the cancel prefix without changing the stored title.
                  return "ابطال " + this.cardTitle;
               }
               return string.Empty;
            }
         }
         // Only stores the value; the getter's fallback logic never writes back into the field.
         set { this.cardTitle = value; }
      }

      [Required]
      public int EmpNo { get; set; }
      public string Name { get; set; }
      public string Family { get; set; }
      public string Position { get; set; }

      public DateTime SubmittingDate { get; set; }
      [Required]
      public DateTime StartDate { get; set; }
      /// <summary>
      /// Stored separately from StartDate; nothing here derives it, so a caller changing StartDate
      /// must also set this value.
      /// </summary>
      public int PersianStartDate { get; set; }

      public DateTime? EndDate { get; set; }
      /// <summary>
      /// Computed on every read from EndDate: a null EndDate gives null, otherwise EndDate's value
      /// goes through ToPersianDateInt. The empty setter drops assigned values, so this always
      /// follows EndDate.
      /// </summary>
      public int? PersianEndDate {
         get {
            var endDateVal = this.EndDate;
            int? PersianEndDate;
            if(endDateVal == null) {
               int? tmpPersianEndDate = null;
               PersianEndDate = tmpPersianEndDate;
            } else {
               endDateVal = this.EndDate;
               PersianEndDate = endDateVal.Value.ToPersianDateInt();
            }
            return PersianEndDate;
         }
         set { }
      }
      public int? StartTime { get; set; }
      /// <summary>
      /// Built from StartTime through ToTimeFormat on every read, and assignments are ignored.
      /// EndTime has no matching string view here.
      /// </summary>
      public string StartTimeStr {
         get => this.StartTime.ToTimeFormat();
         set { }
      }
      public int? EndTime { get; set; }
      public int Duration { get; set; }
      public bool? IsFinalApproved { get; set; }
      public bool? IsWardenCheck { get; set; }
      public DalnoroDefinitions.WF.AcceptCodeEnum AcceptCode { get; set; }

      public string Description { get; set; }

      public int WF_SubstituteEmp_No;
      public int WF_SpecialKartabl;

      public bool IsFirstTimeShift { get; set; }

      /// <summary>
      /// کد مدیر مسئول (خودم و یا جانشین من)
      /// </summary>
      public int ManagerEmp_No { get; set; }

      public string ManagerName { get; set; }

      public string ManagerFamily { get; set; }

      public string Source { get; set; }
      public string Distination { get; set; }
      public short? DeviceWent { get; set; }
      public string DeviceWentTitle { get; set; }
      public short? DeviceBack { get; set; }
      public string DeviceBackTitle { get; set; }
      public bool? LocationStatus { get; set; }
      public double? TransferCost { get; set; }

      public string MissionTools { get; set; }
      public string MissionTamin { get; set; }

      public int? EZReasonId { get; set; }
      public string EZReasonTitle { get; set; }

      public int? TakerEmpNo { get; set; }
      public string TakerName { get; set; }
      public string TakerFamily { get; set; }

      public AccessToApprove AccessToApprove { get; set; }

      public int CurSection { get; set; }
      public int WF_CardType { get; set; }
      public string ReviewDescription { get; set; }
      public bool ReviewShowToPersonal { get; set; }
      public DateTime ReviewDate { get; set; }
      public int ApplicationId { get; set; }
      public int? MamCntr1 { get; set; }
      public int? MamCntr2 { get; set; }
      public string ReserveText1 { get; set; }
      public int? OperationsID { get; set; }
      public string CurrentSectionTitle { get; set; }
      public DateTime? ApprovalDate { get; set; }
      public int? ApprovalByManagerEmp_No { get; set; }
      public string ApprovedByName { get; set; }
      public string ApprovedByFamily { get; set; }
      public int? AttachmentCount { get; set; }
   }
}
