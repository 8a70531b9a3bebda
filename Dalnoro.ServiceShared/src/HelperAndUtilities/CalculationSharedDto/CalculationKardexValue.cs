namespace Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto
{
    /// <summary>
    /// One card value for an employee. Nothing checks the ranges, and RefNumber is a long while the
    /// value itself is an int.
    /// </summary>
    public class CalculationKardexValue
    {
        #region Public

        /// <summary>
        /// شماره پرسنلی
        /// </summary>
        public int Emp_No { get; set; }

        /// <summary>
        /// فهرست عملکرد
        /// </summary>
        public long RefNumber { get; set; }

        /// <summary>
        /// مقدار عملکرد
        /// </summary>
        public int KardexValue { get; set; }

        /// <summary>
        /// نوع اضافات
        /// </summary>
        public short IncType { get; set; }

        #endregion
    }
}
