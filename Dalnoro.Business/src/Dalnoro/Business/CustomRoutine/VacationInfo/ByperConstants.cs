/*
 * Declares string keys as public constants, each set with nameof of its own name, so every value
 * is exactly its identifier text and renaming a field also changes the string it carries. The keys
 * are grouped into regions. The class also exposes one shared instance, created when the type is
 * initialized.
 */
namespace Dalnoro.Business.CustomRoutine.VacationInfo
{
    /// <summary>
    /// Sealed, with a private constructor, so no other code can derive from it or create it. Const
    /// members belong to the type, so they are read as ByperConstants.Name rather than through
    /// Instance.
    /// </summary>
    public sealed class ByperConstants
    {
        #region RowType

        /// <summary>
        /// The value is the text ByperJsonRequestHeader_RowCount. Any code that compares against
        /// these keys must match the same spelling and case exactly.
        /// </summary>
        public const string ByperJsonRequestHeader_RowCount = nameof(ByperJsonRequestHeader_RowCount);

        public const string ByperJsonRequestHeader_FromDateMIndex = nameof(ByperJsonRequestHeader_FromDateMIndex);

        public const string ByperJsonRequestHeader_ToDateMIndex = nameof(ByperJsonRequestHeader_ToDateMIndex);

        public const string ByperJsonRequestHeader_FromDate = nameof(ByperJsonRequestHeader_FromDate);

        public const string ByperJsonRequestHeader_ToDate = nameof(ByperJsonRequestHeader_ToDate);

        public const string ByperJsonRequestHeader_AlwaysFridayIsWeekend = nameof(ByperJsonRequestHeader_AlwaysFridayIsWeekend);

        public const string ByperJsonRequestHeader_CalculationInfo = nameof(ByperJsonRequestHeader_CalculationInfo);

        public const string ByperJsonRequestHeader_MissionInfo = nameof(ByperJsonRequestHeader_MissionInfo);

        public const string ByperJsonRequestHeader_OverNightMissionInfo = nameof(ByperJsonRequestHeader_OverNightMissionInfo);

        public const string ByperJsonRequestHeader_OvertimeInfo = nameof(ByperJsonRequestHeader_OvertimeInfo);

        public const string ByperJsonRequestHeader_PermissionInfo = nameof(ByperJsonRequestHeader_PermissionInfo);

        public const string ByperJsonRequestHeader_RealTimeSheetInfo = nameof(ByperJsonRequestHeader_RealTimeSheetInfo);

        public const string ByperJsonRequestHeader_ShiftInfo = nameof(ByperJsonRequestHeader_ShiftInfo);

        public const string ByperJsonRequestHeader_VacationInfo = nameof(ByperJsonRequestHeader_VacationInfo);
        #endregion

        #region Row DataType

        /// <summary>
        /// Every constant here has a different identifier in the same class, so no two constants
        /// share a value, even across regions.
        /// </summary>
        public const string ByperJsonRequestRow_ForceChangeInShift = nameof(ByperJsonRequestRow_ForceChangeInShift);

        #endregion

        #region Mission Type

        public const string ByperJsonRequestRow_MissionType_WorkHour = nameof(ByperJsonRequestRow_MissionType_WorkHour);

        #endregion

        #region Real Absence

        public const string ByperJsonRequestRow_RealAbsence_Shift = nameof(ByperJsonRequestRow_RealAbsence_Shift);

        #endregion

        #region Shift Type

        public const string ByperJsonRequestRow_ShiftType_Mission = nameof(ByperJsonRequestRow_ShiftType_Mission);

        #endregion

        #region Real Permission

        public const string ByperJsonRequestRow_RealPermission_Normal = nameof(ByperJsonRequestRow_RealPermission_Normal);

        #endregion

        #region Row Calculation Info

        public const string ByperJsonRequestRow_EmployeeMonthlySummary_FridayToUnitHour = nameof(ByperJsonRequestRow_EmployeeMonthlySummary_FridayToUnitHour);

        public const string ByperJsonRequestRow_EmployeeMonthlySummary_FridayToBalance = nameof(ByperJsonRequestRow_EmployeeMonthlySummary_FridayToBalance);

        public const string ByperJsonRequestRow_EmployeeMonthlySummary_FreeDayToClear = nameof(ByperJsonRequestRow_EmployeeMonthlySummary_FreeDayToClear);

        public const string ByperJsonRequestRow_EmployeeMonthlySummary_FreeDayToUnitHour = nameof(ByperJsonRequestRow_EmployeeMonthlySummary_FreeDayToUnitHour);

        public const string ByperJsonRequestRow_EmployeeMonthlySummary_FreeDayToBalance = nameof(ByperJsonRequestRow_EmployeeMonthlySummary_FreeDayToBalance);

        #endregion

        #region Row Vacation Info

        public const string ByperJsonRequestRow_EmployeeMonthlyHourlyCreditUsage = nameof(ByperJsonRequestRow_EmployeeMonthlyHourlyCreditUsage);

        #endregion

        /// <summary>
        /// These two sit outside any region and carry a ByperConstants3_ prefix. Like the rest,
        /// each value is just its own name.
        /// </summary>
        public const string ByperConstants3_MissingPositionInstance = nameof(ByperConstants3_MissingPositionInstance);

        public const string ByperConstants3_RowIsNull = nameof(ByperConstants3_RowIsNull);

        #region Singleton pattern

        /// <summary>
        /// Created once during type initialization. Being readonly, the reference cannot be
        /// replaced afterwards, so Instance returns the same object on every access.
        /// </summary>
        private static readonly ByperConstants _instance = new ByperConstants();

        /// <summary>
        /// Empty and private, so the static field above is the only place an instance is created.
        /// </summary>
        private ByperConstants()
        {

        }

        public static ByperConstants Instance {
            get {
                return _instance;
            }
        }
        #endregion

    }
}
