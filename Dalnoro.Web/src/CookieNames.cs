/*
 * Gathers string constants that serve as keys for grid views, month selectors, report items,
 * workflow and other page settings, so callers refer to a name instead of repeating the literal.
 */
namespace Dalnoro.Web
{
    /// <summary>
    /// The values are const, so C# copies them into every assembly that uses them; after changing
    /// one, rebuild those assemblies or they keep the old string.
    /// </summary>
    public static class CookieNames
    {
        public const string SearchEmployees = "SearchEmployee_MdGridView";
        public const string EditableSearchEmployeesForDevice = "EditableSearchEmployeesForDevice_MdGridView";
        public const string SearchSelectableEmployees = "SearchSelectableEmployees_MdGridView";
        /// <summary>
        /// Unlike most grid keys here, this value has no _MdGridView suffix.
        /// </summary>
        public const string SearchSelectableSections = "SectionsSelectableSearchCookieName";
        public const string SearchSelectableGroups = "SearchSelectableGroups_MdGridView";
        public const string SearchUsers = "SearchUsers_MdGridView";
        public const string SearchShifts = "SearchShifts_MdGridView";
        public const string SearchSelectableShifts = "SearchSelectableShifts_MdGridView";
        public const string EndDateAndExpireDateEmployees = "EndDateEmployees_MdGridView";
        public const string SearchGroups = "SearchGroupsGridViewCookieName_MdGridView";
        public const string SearchEmpTypes = "SearchEmpTypesGridView_MdGridView";
        /// <summary>
        /// This has the same value as SearchEmpTypes, so both constants resolve to one key and
        /// anything kept under one is found under the other.
        /// </summary>
        public const string SearchSelectableEmpType = "SearchEmpTypesGridView_MdGridView";
        public const string SelectableCards1 = "SelectableCards1_MdGridView";
        public const string SelectableCards2 = "SelectableCards2_MdGridView";
        public const string SelectableDevice1 = "SelectableDevice1_MdGridView";
        public const string MonthSelector2 = "MonthSelector2CookieName";
        public const string MonthSelector3 = "MonthSelector3CookieName";
        public const string MonthSelector4 = "MonthSelector4CookieName";
        public const string ReportItems1 = "ReportItems1CookieName";
        public const string KarkardReportsColumns1 = "KarkardReportsColumns1";
        public const string WorkFlowCookieName = "WKF";
        public const string ObriliaSelfCookieName = "SKY";
        public const string SearchSelectableEzReasons = "SearchSelectableEzReasons_MdGridView";
        public const string SearchSelectableActions = "SearchSelectableActions_MdGridView";
        public const string SearchSelectableGrades = "SearchSelectableGrades_MdGridView";
        public const string LastSelectedType = "LastSelectedType";
    }
}
