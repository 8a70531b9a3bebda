using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;
using System.Linq;

namespace Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto
{
    public class CalculationDayErrorInfo
    {
        #region Public

        /// <summary>
        /// تاریخ
        /// </summary>
        public PersianDateTime Date { get; set; }

        /// <summary>
        /// خطاها
        /// </summary>
        public OperationResultStatus[] Errors { get; set; }

        /// <summary>
        /// سمت پشتیبان رشته دو بخشی
        /// </summary>
        /// <returns>ذشته حاصل</returns>
        public override string ToString()
        {
            // Produces "(date%errors)": the date as yyyy/MM/dd, then each status's text joined
            // with colons. An empty Errors array gives "(date%)". A null Errors makes string.Join
            // throw.
            return string.Format("({0}%{1})", Date.ToString("yyyy/MM/dd"), string.Join(":", Errors));
        }

        #endregion
    }
}
