/*
 * Maps one EmpGrp row recording an employee's switch to a new group number from a given date, with
 * a day count and navigations to the group, the employee and the employee view. The
 * Persian-calendar form of DateStandard is derived on first read and cached in a private field, so
 * it is converted at most once per instance.
 */
namespace Dalnoro.Data
{
    using System.Diagnostics.CodeAnalysis;
    using MD.PersianDateTime;

	public class EmpGrp: EntityBaseType
	{
        #region Fields

        public const string TableName = "EmpGrp";

        #endregion

        #region Properties
        //database properties
        public int Id { get; set; } //Id  [int]
        public int Emp_No { get; set; } //Emp_No  [int]
        public int Date { get; set; } //Date  [int]
        public short NewGrp_No { get; set; } //NewGrp_No  [smallint]
        public int DayCount { get; set; } //DayCount  [int]
        public System.DateTime DateStandard { get; set; } //dateStandard  [datetime]
        private PersianDateTime? _dateStandardDatePersian;
        public PersianDateTime DateStandardDatePersian
        {
            get
            {
                // The first read converts DateStandard and caches it; if DateStandard changes
                // afterwards, this still returns the earlier cached value.
                if (!_dateStandardDatePersian.HasValue)
                {
                    _dateStandardDatePersian = this.DateStandard.StandardToPersian();
                }
                return _dateStandardDatePersian.Value;
            }
            set
            {
                // Setting replaces only the cached Persian date; DateStandard itself is left
                // unchanged.
                _dateStandardDatePersian = value;
            }
        }


        #endregion //Properties

        #region Constructors

        [SuppressMessage("Microsoft.Performance", "CA1805:DoNotInitializeUnnecessarily", Justification = "Entity Default Constructor.")]
		public EmpGrp()
		{
		}
        #endregion //Constructors

        #region Navigational Methods

        public virtual Group Group {get; set; }
        public virtual ViewEmployee ViewEmployee {get; set; }
        public virtual Employee Employee {get; set; }

        #endregion //Navigational Methods
	}
}
