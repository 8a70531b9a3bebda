/*
 * Holds the state of a three-tab employee settings page. Each tab has a selected flag, a single
 * shared values object whose name ends in ForAll, boolean flags marking which fields changed, and
 * its own grid view model. Each change flag carries a ColumnName attribute from the Support
 * namespace that names a column.
 */
using Support;

namespace Dalnoro.Web.Models
{
    public class JobranEmployeesManagementModel
    {
        /// <summary>
        /// Changed rows and the grid filter travel as plain strings; the changed rows are JSON
        /// text.
        /// </summary>
        public string ChangedDataInJsonFormat { get; set; }
        public string GridViewFilteringString { get; set; }

        #region Floating-Tab
        public bool FloatingStateTabSelected { get; set; }

        public EmployeeFloatingTypeModel EmployeeFloatingStateForAll { get; set; }

        [ColumnName("FloatingType")]
        public bool FloatingTypeChanged { get; set; }
        /// <summary>
        /// The column name here, Cancel, does not follow the property name, unlike its neighbours.
        /// </summary>
        [ColumnName("Cancel")]
        public bool FloatingStateChanged { get; set; }

        public MdsKnockoutGridViewModel FloatingTypeGridViewModel { get; set; }
        #endregion

        #region DelayAndHurryCompensation-Tab
        public bool DelayAndHurryCompensationWithOverWorkTabSelected { get; set; }
        public EmployeeFloatingInformationModel EmployeeFloatingInformationForAll { get; set; }

        [ColumnName("DelayFloatingTime")]
        public bool DelayFloatingTimeChanged { get; set; }
        [ColumnName("HurryFloatingTime")]
        public bool HurryFloatingTimeChanged { get; set; }
        [ColumnName("ExitFloatingTime")]
        public bool ExitFloatingTimeChanged { get; set; }
        [ColumnName("MaxFloatingTime")]
        public bool MaxFloatingTimeChanged { get; set; }
        [ColumnName("MaxFloatingCount")]
        public bool MaxFloatingCountChanged { get; set; }

        public MdsKnockoutGridViewModel FloatingInformationGridViewModel { get; set; }
        #endregion

        #region CompensationKasrkarWorkOverWork-Tab
        public bool CompensationKasrkarWithOverWorkTabSelected { get; set; }
        public EmployeeJobranModel EmployeeJobranForAll { get; set; }
        /// <summary>
        /// This tab follows the same pattern as the others: one flag per editable column.
        /// </summary>
        [ColumnName("RJobran")]
        public bool RJobranChanged { get; set; }
        [ColumnName("MJobran")]
        public bool MJobranChanged { get; set; }

        public MdsKnockoutGridViewModel JobranGridViewModel { get; set; }
        #endregion
    }
}
