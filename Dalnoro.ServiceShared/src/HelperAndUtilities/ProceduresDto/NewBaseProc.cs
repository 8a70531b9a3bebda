/*
 * Gives routines derived from NewBaseProc short protected names for the per-employee calculation
 * values held in employeeWorkData. No property keeps a value of its own: each get reads, and each
 * set writes, a member reached through employeeWorkData at the moment of the call. The path is
 * either employeeWorkData directly or its ParamAndResultItem, ParamAndResultItem.ToEmpResult or
 * ParamItem object. A value assigned here is therefore the same value any code later reads from
 * that member of employeeWorkData. employeeWorkData and every object on the path must be non-null
 * before access, or a NullReferenceException is thrown.
 */
using MD.PersianDateTime;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;

namespace Dalnoro.ServiceShared.HelperAndUtilities.ProceduresDto
{
    public partial class NewBaseProc : CustomRoutineBase
    {
        /// <summary>
        /// Nullable, so a null stored in ParamAndResultItem comes back as null, and assigning null
        /// stores null rather than zero.
        /// </summary>
        protected int? MilkFeedingTime
        {
            get { return employeeWorkData.ParamAndResultItem.MilkFeedingTime; }
            set { employeeWorkData.ParamAndResultItem.MilkFeedingTime = value; }
        }
        /// <summary>
        /// Paired with MilkFeedingEndDate below; both pass through as is, so the order of the two
        /// dates is whatever the caller stores.
        /// </summary>
        protected PersianDateTime? MilkFeedingStartDate
        {
            get { return employeeWorkData.ParamAndResultItem.MilkFeedingStartDate; }
            set { employeeWorkData.ParamAndResultItem.MilkFeedingStartDate = value; }
        }
        protected PersianDateTime? MilkFeedingEndDate
        {
            get { return employeeWorkData.ParamAndResultItem.MilkFeedingEndDate; }
            set { employeeWorkData.ParamAndResultItem.MilkFeedingEndDate = value; }
        }
        protected int? ServiceReachTime
        {
            get { return employeeWorkData.ParamAndResultItem.ServiceReachTime; }
            set { employeeWorkData.ParamAndResultItem.ServiceReachTime = value; }
        }
        /// <summary>
        /// Unlike the nullable values above, BranchCode is a plain int and cannot hold null for a
        /// missing branch.
        /// </summary>
        protected int BranchCode
        {
            get { return employeeWorkData.ParamAndResultItem.BranchCode; }
            set { employeeWorkData.ParamAndResultItem.BranchCode = value; }
        }
        /// <summary>
        /// This and the following enumeration properties have only getters, so derived routines can
        /// read them but can change them only through employeeWorkData.ParamAndResultItem itself.
        /// NaftKhPlaceEnum and Is_KarmandEnum are nullable and may return null.
        /// </summary>
        protected GenderEnumeration GenderEnum { get { return employeeWorkData.ParamAndResultItem.GenderEnum; } }
        protected NaftKhPlaceEnumeration? NaftKhPlaceEnum { get { return employeeWorkData.ParamAndResultItem.NaftKhPlaceEnum; } }
        protected IsKarmandEnumeration? Is_KarmandEnum { get { return employeeWorkData.ParamAndResultItem.Is_KarmandEnum; } }
        protected JanbazEtEnumeration Janbaz_E_TEnum { get { return employeeWorkData.ParamAndResultItem.Janbaz_E_TEnum; } }
        protected FixKarEnumeration Fix_KarEnum { get { return employeeWorkData.ParamAndResultItem.Fix_KarEnum; } }
        protected KasrEsthTypeEnumeration Kasr_EsthTypeEnum { get { return employeeWorkData.ParamAndResultItem.Kasr_EsthTypeEnum; } }
        protected EzTypeEmployeeEnumeration EzTypeEnum { get { return employeeWorkData.ParamAndResultItem.EzTypeEnum; } }
        protected IsUniqueEnumeration IsUniqueEnum { get { return employeeWorkData.ParamAndResultItem.IsUniqueEnum; } }
        protected FloatingTypeEnumeration FloatingTypeEnum { get { return employeeWorkData.ParamAndResultItem.FloatingTypeEnum; } }
        /// <summary>
        /// This and the next two properties reach one level deeper, through
        /// ParamAndResultItem.ToEmpResult, so a null ToEmpResult throws on both get and set.
        /// </summary>
        protected int EmpType_No
        {
            get { return employeeWorkData.ParamAndResultItem.ToEmpResult.EmpType_No; }
            set { employeeWorkData.ParamAndResultItem.ToEmpResult.EmpType_No = value; }
        }
        protected int SavedMor
        {
            get { return employeeWorkData.ParamAndResultItem.ToEmpResult.SavedMor; }
            set { employeeWorkData.ParamAndResultItem.ToEmpResult.SavedMor = value; }
        }
        /// <summary>
        /// A compound update such as AutoIncTotalSeconds += 60 runs a get and then a set against
        /// ToEmpResult, so a stored 120 becomes 180.
        /// </summary>
        protected int AutoIncTotalSeconds
        {
            get { return employeeWorkData.ParamAndResultItem.ToEmpResult.AutoIncTotalSeconds; }
            set { employeeWorkData.ParamAndResultItem.ToEmpResult.AutoIncTotalSeconds = value; }
        }
        /// <summary>
        /// The ten SpecCode properties map index n one to one onto employeeWorkData.SpecCodenValue,
        /// e.g. SpecCode3Value reads and writes employeeWorkData.SpecCode3Value. They sit directly
        /// on employeeWorkData, not on ParamAndResultItem.
        /// </summary>
        protected int SpecCode1Value { get { return employeeWorkData.SpecCode1Value; } set { employeeWorkData.SpecCode1Value = value; } }
        protected int SpecCode2Value { get { return employeeWorkData.SpecCode2Value; } set { employeeWorkData.SpecCode2Value = value; } }
        protected int SpecCode3Value { get { return employeeWorkData.SpecCode3Value; } set { employeeWorkData.SpecCode3Value = value; } }
        protected int SpecCode4Value { get { return employeeWorkData.SpecCode4Value; } set { employeeWorkData.SpecCode4Value = value; } }
        protected int SpecCode5Value { get { return employeeWorkData.SpecCode5Value; } set { employeeWorkData.SpecCode5Value = value; } }
        protected int SpecCode6Value { get { return employeeWorkData.SpecCode6Value; } set { employeeWorkData.SpecCode6Value = value; } }
        protected int SpecCode7Value { get { return employeeWorkData.SpecCode7Value; } set { employeeWorkData.SpecCode7Value = value; } }
        protected int SpecCode8Value { get { return employeeWorkData.SpecCode8Value; } set { employeeWorkData.SpecCode8Value = value; } }
        protected int SpecCode9Value { get { return employeeWorkData.SpecCode9Value; } set { employeeWorkData.SpecCode9Value = value; } }
        protected int SpecCode10Value { get { return employeeWorkData.SpecCode10Value; } set { employeeWorkData.SpecCode10Value = value; } }
        /// <summary>
        /// ScriptKardexValue and RemainKardexAtEndDate also live directly on employeeWorkData
        /// rather than on one of its nested objects.
        /// </summary>
        protected int ScriptKardexValue
        {
            get { return employeeWorkData.ScriptKardexValue; }
            set { employeeWorkData.ScriptKardexValue = value; }
        }
        protected int RemainKardexAtEndDate
        {
            get { return employeeWorkData.RemainKardexAtEndDate; }
            set { employeeWorkData.RemainKardexAtEndDate = value; }
        }
        /// <summary>
        /// The byte properties from here through CountAbsent come from employeeWorkData.ParamItem
        /// and hold only 0 to 255. An int must be cast to assign them: in an unchecked context
        /// (byte)300 stores 44, while in a checked context it throws OverflowException.
        /// </summary>
        protected byte DayCountForNotAnEmployee
        {
            get { return employeeWorkData.ParamItem.DayCountForNotAnEmployee; }
            set { employeeWorkData.ParamItem.DayCountForNotAnEmployee = value; }
        }
        protected byte DayCountForWorkDay
        {
            get { return employeeWorkData.ParamItem.DayCountForWorkDay; }
            set { employeeWorkData.ParamItem.DayCountForWorkDay = value; }
        }
        protected byte DayCountForTatil
        {
            get { return employeeWorkData.ParamItem.DayCountForTatil; }
            set { employeeWorkData.ParamItem.DayCountForTatil = value; }
        }
        protected byte DayCountForKhas
        {
            get { return employeeWorkData.ParamItem.DayCountForKhas; }
            set { employeeWorkData.ParamItem.DayCountForKhas = value; }
        }
        protected byte DayCountForCalenRasmi
        {
            get { return employeeWorkData.ParamItem.DayCountForCalenRasmi; }
            set { employeeWorkData.ParamItem.DayCountForCalenRasmi = value; }
        }
        protected byte DayCountForTatilShift
        {
            get { return employeeWorkData.ParamItem.DayCountForTatilShift; }
            set { employeeWorkData.ParamItem.DayCountForTatilShift = value; }
        }
        protected byte DayCountForAllDayKasrDueToOneCard
        {
            get { return employeeWorkData.ParamItem.DayCountForAllDayKasrDueToOneCard; }
            set { employeeWorkData.ParamItem.DayCountForAllDayKasrDueToOneCard = value; }
        }
        protected byte CountNotAbsent
        {
            get { return employeeWorkData.ParamItem.CountNotAbsent; }
            set { employeeWorkData.ParamItem.CountNotAbsent = value; }
        }
        /// <summary>
        /// As with the day counts, CountAbsent++ at 255 wraps to 0 in an unchecked context instead
        /// of failing.
        /// </summary>
        protected byte CountAbsent
        {
            get { return employeeWorkData.ParamItem.CountAbsent; }
            set { employeeWorkData.ParamItem.CountAbsent = value; }
        }
        /// <summary>
        /// From GhTimeT on, the properties are int members of ParamItem, so the 0 to 255 limit of
        /// the byte counts above no longer applies.
        /// </summary>
        protected int GhTimeT
        {
            get { return employeeWorkData.ParamItem.GhTimeT; }
            set { employeeWorkData.ParamItem.GhTimeT = value; }
        }
        /// <summary>
        /// Delay, Hurry, Absence and Kasr each appear with the suffixes T, Pt and Jt, giving three
        /// parallel groups of four. Each suffix is a separate ParamItem member, so assigning DelayT
        /// leaves DelayPt and DelayJt unchanged.
        /// </summary>
        protected int DelayT
        {
            get { return employeeWorkData.ParamItem.DelayT; }
            set { employeeWorkData.ParamItem.DelayT = value; }
        }
        protected int HurryT
        {
            get { return employeeWorkData.ParamItem.HurryT; }
            set { employeeWorkData.ParamItem.HurryT = value; }
        }
        protected int AbsenceT
        {
            get { return employeeWorkData.ParamItem.AbsenceT; }
            set { employeeWorkData.ParamItem.AbsenceT = value; }
        }
        protected int KasrT
        {
            get { return employeeWorkData.ParamItem.KasrT; }
            set { employeeWorkData.ParamItem.KasrT = value; }
        }
        protected int DelayPt
        {
            get { return employeeWorkData.ParamItem.DelayPt; }
            set { employeeWorkData.ParamItem.DelayPt = value; }
        }
        protected int HurryPt
        {
            get { return employeeWorkData.ParamItem.HurryPt; }
            set { employeeWorkData.ParamItem.HurryPt = value; }
        }
        protected int AbsencePt
        {
            get { return employeeWorkData.ParamItem.AbsencePt; }
            set { employeeWorkData.ParamItem.AbsencePt = value; }
        }
        protected int KasrPt
        {
            get { return employeeWorkData.ParamItem.KasrPt; }
            set { employeeWorkData.ParamItem.KasrPt = value; }
        }
        protected int DelayJt
        {
            get { return employeeWorkData.ParamItem.DelayJt; }
            set { employeeWorkData.ParamItem.DelayJt = value; }
        }
        protected int HurryJt
        {
            get { return employeeWorkData.ParamItem.HurryJt; }
            set { employeeWorkData.ParamItem.HurryJt = value; }
        }
        protected int AbsenceJt
        {
            get { return employeeWorkData.ParamItem.AbsenceJt; }
            set { employeeWorkData.ParamItem.AbsenceJt = value; }
        }
        protected int KasrJt
        {
            get { return employeeWorkData.ParamItem.KasrJt; }
            set { employeeWorkData.ParamItem.KasrJt = value; }
        }
        /// <summary>
        /// The ToNullT group has Delay, Hurry and Absence members but no Kasr member, so code
        /// handling all four categories cannot use a KasrToNullT here.
        /// </summary>
        protected int DelayToNullT
        {
            get { return employeeWorkData.ParamItem.DelayToNullT; }
            set { employeeWorkData.ParamItem.DelayToNullT = value; }
        }
        protected int HurryToNullT
        {
            get { return employeeWorkData.ParamItem.HurryToNullT; }
            set { employeeWorkData.ParamItem.HurryToNullT = value; }
        }
        /// <summary>
        /// AbsenceToNullT is the last accessor. Like every ParamItem property, it throws
        /// NullReferenceException on get or set when ParamItem is null.
        /// </summary>
        protected int AbsenceToNullT
        {
            get { return employeeWorkData.ParamItem.AbsenceToNullT; }
            set { employeeWorkData.ParamItem.AbsenceToNullT = value; }
        }
    }
}
