/*
 * Carries a large set of system parameters as a WCF-style data contract, plus a computed workflow
 * start date and a cloning hook. Each scalar setting is a plain auto-property marked for
 * serialization. WF_StartDate reads several of those settings (WF_DayExpireType,
 * WF_ExpireLimitDays, WF_RegisterTolerance) together with integers from EmbeddedDataReader and the
 * region calendar. From these it derives a Persian-calendar date relative to the current clock and
 * returns it as a System DateTime. Clone copies the whole object so a caller can edit a copy
 * without touching the original.
 */
using System;
using System.Runtime.Serialization;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.DalnoroDefinitions.WF;
using MD.PersianDateTime;

namespace Dalnoro.SharedConcepts.Dto;

/// <summary>
/// DataContract is opt-in, so only members carrying [DataMember] are written by
/// DataContractSerializer; WF_StartDate has no such attribute and is therefore recomputed on the
/// receiving side rather than transferred.
/// </summary>
[DataContract]
public class DtoParamFile : DtoBase, ICloneable
{

    /// <summary>
    /// Each data member is serialized under its own property name by default, so renaming a
    /// property changes the wire contract that the other side expects.
    /// </summary>
    [DataMember]
    public int Morning_S { get; set; }
    [DataMember]
    public int Afternon_S { get; set; }
    [DataMember]
    public int Night_S { get; set; }
    [DataMember]
    public bool Dec_Mor { get; set; }
    [DataMember]
    public string Pw_Path { get; set; }
    [DataMember]
    public bool AutoCardex { get; set; }
    [DataMember]
    public bool BimMorAutoInc { get; set; }
    [DataMember]
    public bool ZayemanMorAutoInc { get; set; }
    [DataMember]
    public bool Janbaz_Hol { get; set; }
    [DataMember]
    public bool Peldavia_Shabka { get; set; }
    [DataMember]
    public bool Sh3_Shabka { get; set; }
    [DataMember]
    public short MorWorkType { get; set; }
    [DataMember]
    public short MissionWorkType { get; set; }
    [DataMember]
    public int Min_Abs2R { get; set; }
    [DataMember]
    public int Min_Mor2R { get; set; }
    [DataMember]
    public bool Abs2R_Ez { get; set; }
    [DataMember]
    public int Mor_Debt { get; set; }
    [DataMember]
    public int Lunch_Time { get; set; }
    [DataMember]
    public int Diner_Time { get; set; }
    [DataMember]
    public int BreakFast_Time { get; set; }
    [DataMember]
    public bool Fard_Absnt { get; set; }
    [DataMember]
    public bool Fard_Abs_T { get; set; }
    [DataMember]
    public bool Fard_AbsntPartTime { get; set; }
    [DataMember]
    public bool Nowbat_Need { get; set; }
    [DataMember]
    public int Min_Nbt_Sh { get; set; }
    [DataMember]
    public bool Peldavia_Haft { get; set; }
    [DataMember]
    public bool Peldavia_Mors { get; set; }
    [DataMember]
    public bool Peldavia_Bh { get; set; }
    [DataMember]
    public bool Peldavia_Dif { get; set; }
    [DataMember]
    public bool Peldavia_Abs { get; set; }
    [DataMember]
    public bool Peldavia_S_Abs { get; set; }
    [DataMember]
    public bool Peldavia_Bim { get; set; }
    [DataMember]
    public bool Peldavia_S_Mor { get; set; }
    [DataMember]
    public bool Peldavia_S_Bh { get; set; }
    [DataMember]
    public bool Peldavia_Za { get; set; }
    [DataMember]
    public bool Peldavia_Este { get; set; }
    [DataMember]
    public int MinShabkar { get; set; }
    [DataMember]
    public int MaxShabkar { get; set; }
    [DataMember]
    public bool DayProc { get; set; }
    [DataMember]
    public bool MonthProc { get; set; }
    [DataMember]
    public bool InProc { get; set; }
    [DataMember]
    public bool OutProc { get; set; }
    [DataMember]
    public int Time_Service { get; set; }
    [DataMember]
    public short Nof_Service { get; set; }
    [DataMember]
    public string ComputerName { get; set; }
    [DataMember]
    public string ComputerConnectToDevice { get; set; }
    [DataMember]
    public bool F_C_Delay { get; set; }
    [DataMember]
    public bool Abs_S_Mor { get; set; }
    [DataMember]
    public bool Mor_Adi_K { get; set; }
    [DataMember]
    public bool BackupOnServer { get; set; }
    [DataMember]
    public bool RelationDataBase { get; set; }
    [DataMember]
    public string Branch_MP { get; set; }
    [DataMember]
    public int Inc_Work { get; set; }
    [DataMember]
    public int MonthAbsJobran { get; set; }
    [DataMember]
    public short MonthAbsJobranType { get; set; }
    [DataMember]
    public int DailyDelayJobran { get; set; }
    [DataMember]
    public short DailyDelayJobranType { get; set; }
    [DataMember]
    public int Nega_Mor { get; set; }
    [DataMember]
    public int Breakfast_S { get; set; }
    [DataMember]
    public int Breakfast_E { get; set; }
    [DataMember]
    public int Lunch_S { get; set; }
    [DataMember]
    public int Lunch_E { get; set; }
    [DataMember]
    public int Diner_S { get; set; }
    [DataMember]
    public int Diner_E { get; set; }
    [DataMember]
    public int MaxHolidayW { get; set; }
    [DataMember]
    public int Max_Ezafe1 { get; set; }
    [DataMember]
    public int Max_Mo_Sha { get; set; }
    [DataMember]
    public int Min_Ezafe1 { get; set; }
    [DataMember]
    public int Prev_Min_Ez { get; set; }
    [DataMember]
    public bool Bain_Esteh { get; set; }
    [DataMember]
    public bool Bain_Bim { get; set; }
    [DataMember]
    public bool Bain_Bh { get; set; }
    [DataMember]
    public bool Bain_Gh { get; set; }
    [DataMember]
    public bool After_Gh { get; set; }
    [DataMember]
    public int MaxHolidOver { get; set; }
    [DataMember]
    public int MinHolidOver { get; set; }
    [DataMember]
    public int H_S_Time { get; set; }
    [DataMember]
    public int H_E_Time { get; set; }
    [DataMember]
    public int H_S_TimeRz { get; set; }
    [DataMember]
    public int H_E_TimeRz { get; set; }
    [DataMember]
    public int HolidayMissionTime { get; set; }
    [DataMember]
    public int HolidayOtherMorTime { get; set; }
    [DataMember]
    public bool Mor_S_HolidayW { get; set; }
    [DataMember]
    public short OneCardAbsType { get; set; }
    [DataMember]
    public bool RestingEzIsValid { get; set; }
    [DataMember]
    public bool RestingMorIsValid { get; set; }
    [DataMember]
    public int InvalidMonthToEdit { get; set; }
    [DataMember]
    public short ServiceAssianment { get; set; }
    [DataMember]
    public short GetMazadDay { get; set; }
    [DataMember]
    public int HolidayOffOvertime { get; set; }
    [DataMember]
    public int RasmiMissionOvertime { get; set; }
    [DataMember]
    public int HolidayMissionOverTime { get; set; }
    [DataMember]
    public short HolidayW_Type { get; set; }
    [DataMember]
    public short DayEzRounding { get; set; }
    [DataMember]
    public short DayAbsRounding { get; set; }
    [DataMember]
    public short DayShabKariRounding { get; set; }
    [DataMember]
    public short DayMorRounding { get; set; }
    [DataMember]
    public short DayMamRounding { get; set; }
    [DataMember]
    public short DayHolidayWorkingRounding { get; set; }
    [DataMember]
    public short DayDelayRounding { get; set; }
    [DataMember]
    public short MonthEzRounding { get; set; }
    [DataMember]
    public short MonthAbsRounding { get; set; }
    [DataMember]
    public short MonthShabKariRounding { get; set; }
    [DataMember]
    public short MonthMorRounding { get; set; }
    [DataMember]
    public short MonthMamRounding { get; set; }
    [DataMember]
    public short MonthHolidayWorkingRounding { get; set; }
    [DataMember]
    public short MonthDelayRounding { get; set; }
    [DataMember]
    public short KarkerdRounding { get; set; }
    [DataMember]
    public short NowbatRounding { get; set; }
    [DataMember]
    public bool BreakfastFromEz { get; set; }
    [DataMember]
    public bool LunchFromEz { get; set; }
    [DataMember]
    public bool DinnerFromEz { get; set; }
    [DataMember]
    public bool BreakfastFromMor { get; set; }
    [DataMember]
    public bool LunchFromMor { get; set; }
    [DataMember]
    public bool DinnerFromMor { get; set; }
    [DataMember]
    public short HospitalProductivity { get; set; }
    [DataMember]
    public bool HpKasr { get; set; }
    [DataMember]
    public short DailyOverShowType { get; set; }
    [DataMember]
    public bool DailyOverType { get; set; }
    [DataMember]
    public bool SMamOver { get; set; }
    [DataMember]
    public bool HolidayW_InHoliday { get; set; }
    [DataMember]
    public int MorKasrViaAbs { get; set; }
    [DataMember]
    public bool OversAction { get; set; }
    [DataMember]
    public bool OverTimeActive { get; set; }
    [DataMember]
    public bool PSA { get; set; }
    [DataMember]
    public bool KAID { get; set; }
    [DataMember]
    public int MaxMonthlyEste { get; set; }
    [DataMember]
    public int MaxYearlyEste { get; set; }
    [DataMember]
    public int RamezanSDate { get; set; }
    [DataMember]
    public int RamezanEDate { get; set; }
    /// <summary>
    /// This and RamezanEDate2 are nullable, so an unset second range arrives as null rather than
    /// zero, unlike RamezanSDate and RamezanEDate.
    /// </summary>
    [DataMember]
    public int? RamezanSDate2 { get; set; }
    [DataMember]
    public int? RamezanEDate2 { get; set; }
    [DataMember]
    public int YearStartDay { get; set; }
    [DataMember]
    public short PayFormat { get; set; }
    [DataMember]
    public int Start_Day { get; set; }
    [DataMember]
    public bool Is_Mor_Day { get; set; }
    [DataMember]
    public bool Cno_Eq_Pno { get; set; }
    [DataMember]
    public bool Conv_C2P { get; set; }
    [DataMember]
    public int M_M_Date { get; set; }
    [DataMember]
    public int M_M_Date_Main { get; set; }
    [DataMember]
    public bool Naft { get; set; }
    [DataMember]
    public bool ActiveDirectory { get; set; }
    [DataMember]
    public bool ReadClock { get; set; }
    [DataMember]
    public int NumberOfGates { get; set; }
    [DataMember]
    public bool SectionView { get; set; }
    [DataMember]
    public bool NationCodeView { get; set; }
    /// <summary>
    /// Nullable, so "no value" can be told apart from a year of zero.
    /// </summary>
    [DataMember]
    public int? Mazad_Year { get; set; }
    [DataMember]
    public short PayWorthlessZero { get; set; }
    [DataMember]
    public short PayFieldDelimeterType { get; set; }
    [DataMember]
    public string PayFieldDelimeter { get; set; }
    [DataMember]
    public string PayTimeDelimeter { get; set; }
    [DataMember]
    public bool PayLeftZero { get; set; }
    [DataMember]
    public int EstehDayTime { get; set; }
    [DataMember]
    public bool IsEstehDayTimeFix { get; set; }
    [DataMember]
    public bool WF_NeedDesc { get; set; }
    [DataMember]
    public int WF_Tolerance { get; set; }
    /// <summary>
    /// Stored as a byte, so it can only hold 0 to 255.
    /// </summary>
    [DataMember]
    public byte WF_IoShowMonths { get; set; }
    [DataMember]
    public bool WF_UnautorizedRequest { get; set; }
    [DataMember]
    public bool WF_ChangeUsername { get; set; }
    [DataMember]
    public bool WF_MandeControl { get; set; }
    [DataMember]
    public bool WF_HasAttachment { get; set; }
    /// <summary>
    /// WF_StartDate casts this short to WFDayExpireTypeEnum. A value matching none of the three
    /// handled cases leaves the computed start date at the current moment.
    /// </summary>
    [DataMember]
    public short WF_DayExpireType { get; set; }
    /// <summary>
    /// WF_StartDate uses this in two ways: in the ExpireDay case it scales a day offset, and in the
    /// ExpireMonth case it scales a month offset.
    /// </summary>
    [DataMember]
    public int WF_ExpireLimitDays { get; set; }
    [DataMember]
    public bool WF_ParallelApprove { get; set; }

    /// <summary>
    /// Read only in the ExpireCurrentMonth branch of WF_StartDate, where it is added as a number of
    /// days to the chosen month start before the comparison with the current time.
    /// </summary>
    [DataMember]
    public int WF_RegisterTolerance { get; set; }

    [DataMember]
    public bool WF_ShowRemainKardex { get; set; }

    [DataMember]
    public bool WF_OverDurationIsMandatory { get; set; }

    [DataMember]
    public bool WF_HasTimeInMisionDaily { get; set; }
    [DataMember]
    public bool Bim1To30 { get; set; }
    [DataMember]
    public bool Za1To30 { get; set; }
    [DataMember]
    public string SmtpAddress { get; set; }
    /// <summary>
    /// Nullable, so an unset port stays null instead of defaulting to zero.
    /// </summary>
    [DataMember]
    public int? SmtpPort { get; set; }
    [DataMember]
    public string SmtpEmail { get; set; }
    [DataMember]
    public string SmtpEmailPassword { get; set; }
    [DataMember]
    public string EmailSignture { get; set; }
    [DataMember]
    public int ManagerPrevMonthAccess { get; set; }
    [DataMember]
    public int CurrentYear { get; set; }
    [DataMember]
    public int FinancialYear { get; set; }
    /// <summary>
    /// Both SMTP flags are nullable, giving three states: true, false, or not set.
    /// </summary>
    [DataMember]
    public bool? SmtpEnableSsl { get; set; }
    [DataMember]
    public bool? SmtpUseDefaultCredential { get; set; }


    [DataMember]
    public bool WF_DutySubject { get; set; }
    [DataMember]
    public bool WF_DutyTools { get; set; }
    [DataMember]
    public bool WF_DutyTamin { get; set; }

    [DataMember]
    public int EmpPrevMonthAccess { get; set; }
    [DataMember]
    public bool PrintCardNumber { get; set; }
    [DataMember]
    public bool EzReason { get; set; }
    [DataMember]
    public bool WF_SMor_Duration_Need { get; set; }
    [DataMember]
    public bool WF_EzChangeByMgr { get; set; }
    [DataMember]
    public bool Pos_Need { get; set; }
    [DataMember]
    public int WF_EzMaxDays { get; set; }
    [DataMember]
    public short WF_CTDeadLine { get; set; }
    [DataMember]
    public string WF_MamCntrTitle1 { get; set; }
    [DataMember]
    public string WF_MamCntrTitle2 { get; set; }
    [DataMember]
    public string PersFilePath { get; set; }
    [DataMember]
    public int PasswordChangeDays { get; set; }

    [DataMember]
    public bool WF_SectionBudgetControl { get; set; }
    [DataMember]
    public string K_ESP { get; set; }
    [DataMember]
    public bool K_UPC { get; set; }
    /// <summary>
    /// Stored as a byte, so it is limited to 0 to 255.
    /// </summary>
    [DataMember]
    public byte K_UPML { get; set; }
    [DataMember]
    public int Year { get; set; }
    [DataMember]
    public int Month { get; set; }
    [DataMember]
    public int BranchCode { get; set; }



    DateTime WF_StartDate_Property;
    /// <summary>
    /// Each read builds a fresh PersianDateTime from the clock, so two reads can differ, and the
    /// result depends on the moment of the call as well as on the stored settings.
    /// </summary>
    public DateTime WF_StartDate
    {
        get
        {

            // This starting value is the result whenever WF_DayExpireType matches no case, because
            // no branch then reassigns it.
            PersianDateTime firstDayOfMonth = PersianDateTime.Now;

            // Only assigned and read inside the ExpireDay branch; the other branches work in
            // months, not days.
            int expireDay;
            switch ((WFDayExpireTypeEnum)WF_DayExpireType)
            {
                case WFDayExpireTypeEnum.ExpireDay:
                    //یا روز جاری و یا روز معین امروز مورخ بازه زمانی ثبت اعتراض است
                    try
                    {
                        // The day offset is an embedded integer multiplied by WF_ExpireLimitDays.
                        // The multiplication is unchecked by default, so overflow wraps rather
                        // than throws.
                        expireDay = EmbeddedDataReader.ReadInt32(3536) * WF_ExpireLimitDays;
                    }
                    catch
                    {
                        // Any exception from the read above lands here, and the offset then comes
                        // from a second embedded integer with WF_ExpireLimitDays ignored.
                        expireDay = EmbeddedDataReader.ReadInt32(3540);
                    }

                    PersianDateTime today = PersianDateTime.Now;
                    // AddDays keeps the time of day taken from Now, so the result is not truncated
                    // to midnight in this branch. For example, if the offset works out to 5, a
                    // call at 14:30 yields five days away at 14:30.
                    firstDayOfMonth = today.AddDays(expireDay);
                    break;
                case WFDayExpireTypeEnum.ExpireCurrentMonth:
                    //یا ماه جاری
                    try
                    {
                        // DateStartOfMonth is called on the region object obtained from Region()
                        // and returns an indexable set of dates for the current month; which entry
                        // is used depends on the embedded index read on the next line.
                        var faDateFirstDay = this.Region().DateStartOfMonth(PersianDateTime.Now);
                        // An index outside the returned collection throws here and is caught
                        // below.
                        firstDayOfMonth = faDateFirstDay[EmbeddedDataReader.ReadInt32(3544)];

                    }
                    catch (Exception ex)
                    {
                        // Every failure in the try block, including a bad index or a failed
                        // embedded read, is rethrown with a message about the machine's Region and
                        // Language settings. The original exception is kept as InnerException for
                        // diagnosis.
                        throw new Exception("تنظیمات زبان سیستم شما دارای اشکال می باشد(Region And Language)", ex);
                    }
                    // The month start is moved forward by WF_RegisterTolerance days and then
                    // checked with IsAfterThan against DateTime.Now. For example, with a tolerance
                    // of 3 and a month start on day 1, the value compared is day 4 of that month.
                    if (firstDayOfMonth.AddDays(WF_RegisterTolerance).DateTime().IsAfterThan(DateTime.Now))
                        firstDayOfMonth = firstDayOfMonth.AddMonths(EmbeddedDataReader.ReadInt32(3548));
                    break;
                case WFDayExpireTypeEnum.ExpireMonth:
                    //یا یک ماه قبل همین تاریخ
                    try
                    {
                        var faCurrentDate2 = this.Region().DateStartOfMonth(PersianDateTime.Now);
                        // The chosen month start is shifted by an embedded integer times
                        // WF_ExpireLimitDays, counted in months here even though the property name
                        // mentions days. For example, with a limit of 2 the shift is twice the
                        // embedded month step.
                        PersianDateTime shiftedDate = faCurrentDate2[EmbeddedDataReader.ReadInt32(3552)].AddMonths(EmbeddedDataReader.ReadInt32(3556) * WF_ExpireLimitDays);
                        // Taking Date keeps only the calendar day of the shifted value.
                        firstDayOfMonth = shiftedDate.Date;
                    }
                    catch (Exception ex)
                    {
                        // Same wrapping as the ExpireCurrentMonth branch: any failure in this try
                        // block surfaces as a Region and Language settings error, with the cause
                        // kept as InnerException.
                        throw new Exception("تنظیمات زبان سیستم شما دارای اشکال می باشد(Region And Language)", ex);
                    }
                    break;
            }


            // Converts the Persian-calendar value back to a Gregorian System DateTime, so callers
            // compare it with ordinary DateTime values.
            return firstDayOfMonth.ToDateTime();
        }
        set
        {
            this.WF_StartDate_Property = value;
        }
    }


    #region Implementation of ICloneable

    public object Clone()
    {
        // MemberwiseClone makes a shallow copy of every instance field, including those inherited
        // from DtoBase. Value-type settings are duplicated, while strings and any reference fields
        // are shared between the copy and the original.
        return MemberwiseClone();
    }

    #endregion
}
