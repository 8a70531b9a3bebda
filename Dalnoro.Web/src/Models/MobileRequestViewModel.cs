using System;
using AutoMapper;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.DtoMobile;
using Dalnoro.SharedConcepts.DalnoroDefinitions.WF;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using System.ComponentModel.DataAnnotations;
using PersianDate = MD.PersianDateTime.PersianDateTime;

namespace Dalnoro.Web.Models
{
	public class MobileRequestViewModel : BaseCls
	{
		#region Props

		public int RequestId { get; set; }

		[Required]
		public ActionEnum ActionId { get; set; }

		public short CardNo { get; set; }
		public bool IsDay { get; set; }
		public string OriginalCardTitle { get; private set; }
		private string cardtitleField;
		public string CardTitle
		{
			get
			{
				if (StringMethods.IsNotNullOrEmpty(cardtitleField)) return cardtitleField;
				else
				{
					// A counter event with no stored title gets this fixed label instead of an
					// empty string.
					if (ActionId == ActionEnum.CounterEvent) return "اضافه کار تردد";
					else
					{
						// For a cancel this returns the cancel prefix without changing the stored title.
						if (AcceptCode == AcceptCodeEnum.Cancel_Annulment) return "ابطال " + cardtitleField;
						return string.Empty;
					}
				}
			}
			set { cardtitleField = value; }
		}
		public int EmpNo { get; set; }
		public string Name { get; set; }
		public string Family { get; set; }

		public DateTime SubmittingDate { get; set; }
		public string PersianSubmittingDate { get { return new PersianDate(SubmittingDate).ToShortDateString(); } }

		public DateTime StartDate { get; set; }
		/// <summary>
		/// Set separately; unlike PersianEndDate, it is not derived from StartDate.
		/// </summary>
		public int PersianStartDate { get; set; }
		public string PersianStartDate1 { get { return new PersianDate(StartDate).ToShortDateString(); } }

		public DateTime? EndDate { get; set; }
		/// <summary>
		/// Unlike PersianReviewDate, a null EndDate is passed straight to the conversion here.
		/// </summary>
		public string PersianEndDate1 { get { return new PersianDate(EndDate).ToShortDateString(); } }
		/// <summary>
		/// Derived from EndDate; the empty setter lets binding or mapping assign it without effect.
		/// Null when EndDate is null.
		/// </summary>
		public int? PersianEndDate
		{
			get
			{
				if (!EndDate.HasValue)
				{
					int? parsInt = default;
					return parsInt;
				}
				else
					return EndDate.Value.ToPersianDateInt();
			}
			// Kept empty so assignments are ignored; the value always comes from EndDate.
			set { }
		}

		public int? StartTime { get; set; }
		public string StartTimeStr
		{
			get { return StartTime.ToTimeFormat(); }
			// Empty setter: the string always follows StartTime, so writes to it are dropped.
			set { }
		}
		public int? EndTime { get; set; }
		public string EndTimeStr
		{
			get { return EndTime.ToTimeFormat(); }
			set { }
		}

		public int Duration { get; set; }
		public string DurationStr
		{
			get
			{
				string start = StartTime.ToTimeFormat(), dur = Duration.ToString(), durBus = string.Empty, cardTitle = CardTitle;
				// GetDuration may rewrite start, dur, durBus and cardTitle through ref; durBus is
				// discarded, and a null OperationsID is passed as 0.
				GetDuration(OperationsID ?? default, CardNo, IsDay, IsFinalApproved, ref start, EndTime.ToTimeFormat(), AcceptCode, ref dur, ref durBus, ref cardTitle, ActionId, StartDate, EndDate, MissionTools, MissionTamin);
				// Reading DurationStr writes back into CardTitle and StartTimeStr, so the title
				// seen before and after this getter can differ.
				CardTitle = cardTitle;
				// StartTimeStr has an empty setter, so the start value GetDuration adjusts is
				// dropped and the time shown stays StartTime.ToTimeFormat().
				StartTimeStr = start;
				return dur;
			}
			set { }
		}

		public bool? IsFinalApproved { get; set; }
		public bool? IsWardenCheck { get; set; }
		public AcceptCodeEnum AcceptCode { get; set; }
		public string Description { get; set; }
		public bool IsFirstTimeShift { get; set; }

		/// <summary>
		/// hd final manager but personnel manager not yet change status to approv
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

		/// <summary>
		/// اگر پرسنل بیرون از محوطه کاری قرار داشته باشد. مثل لیبل وارد مسیر سبز شده. حتی اگر چند ابزاری نباشد این فیلد ست شده
		/// </summary>
		public bool? LocationStatus { get; set; }
		public string Position { get; set; }

		/// <summary>
		/// هزینه ی سفر۱
		/// </summary>
		public double? TransferCost { get; set; }
		public string MissionTools { get; set; }
		public string MissionTamin { get; set; }

		public int WF_SubstituteEmp_No;
		public int? EZReasonId { get; set; }
		public string EZReasonTitle { get; set; }
		public int? TakerEmpNo { get; set; }
		public string TakerName { get; set; }
		public string TakerFamily { get; set; }
		/// <summary>
		/// WF_SpecialKartabl
		/// </summary>
		public int WF_SpecialKartabl;

		/// <summary>
		/// qs: این پراپ باید برای زمانی که اولین دوره ی تردد پرسنل به مسئولیت انتظامات ثبت شود
		/// </summary>
		public AccessToApprove AccessToApprove { get; set; }

		/// <summary>
		/// 1 = Request
		/// 2 = Check
		/// </summary>
		public int CurSection { get; set; }
		public string CurrentSectionTitle { get; set; }

		/// <summary>
		/// کارتابل عادی یا مسئولیت موقت
		/// 0-Normal
		/// 1-Memo
		/// </summary>
		public int WF_CardType { get; set; }
		/// <summary>
		/// بازخورد
		/// </summary>
		public string ReviewDescription { get; set; }
		public bool ReviewShowToPersonal { get; set; }
		public DateTime? ReviewDate { get; set; }
		/// <summary>
		/// A missing review date yields an empty string rather than a converted default date.
		/// </summary>
		public string PersianReviewDate { get { return ReviewDate != null ? new PersianDate(ReviewDate.Value).ToShortDateString() : string.Empty; } }

		public int ApplicationId { get; set; }

		public int? MamCntr1 { get; set; }
		public int? MamCntr2 { get; set; }
		public string ReserveText1 { get; set; }
		public int? OperationsID { get; set; }

		public string ApprovedByName { get; set; }
		public string ApprovedByFamily { get; set; }
		public DateTime? ApprovalDate { get; set; }
		public string PersianApprovalDate { get { return new PersianDate(ApprovalDate).ToShortDateString(); } }
		/// <summary>
		/// manager which send request to HR
		/// </summary>
		public int? ApprovalByManagerEmp_No { get; set; }
		#endregion
	}
}
