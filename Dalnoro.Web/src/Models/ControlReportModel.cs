/*
 * Holds the inputs of a report filtered by year, month and a minimum and maximum time, with two
 * sort choices and a list of factors from which one is picked by number. Attributes from Support
 * name columns and declare defaults and warning bounds, and the empty constructor leaves every
 * value at its type default until a caller sets it.
 */
using Support;
using System.Collections.Generic;
using System.Web;

namespace Dalnoro.Web.Models
{
    public partial class ControlReportModel : BaseReportModel
    {
        public ControlReportModel()
        {
        }

        [ColumnName("Year")]
        [ClientInteger]
        public int Year { get; set; }

        [ColumnName("Month")]
        [ClientInteger]
        public int Month { get; set; }
                
        /// <summary>
        /// String and integer bounds come in pairs with matching defaults: "000:00" beside 0 and
        /// "999:00" beside 999. All share warning limits -1 and 999.
        /// </summary>
        [SettingMetadata(MinValueWarning = -1, MaxValueWarning = 999,DefaultValue= "000:00")]
        [TimeSpanValidation(DigitNumber = 3)]
        public string MinTimeFormatted { get; set; }

        [ClientInteger]
        [SettingMetadata(MinValueWarning = -1, MaxValueWarning = 999, DefaultValue = "0")]
        public int MinTime { get; set; }

        [TimeSpanValidation(DigitNumber = 3)]
        [SettingMetadata(MinValueWarning = -1, MaxValueWarning = 999, DefaultValue = "999:00")]
        public string MaxTimeFormatted { get; set; }

        [ClientInteger]
        [SettingMetadata(MinValueWarning = -1, MaxValueWarning = 999, DefaultValue = "999")]
        public int MaxTime { get; set; }

        #region انتخاب نوع مرتب سازی
        /// <summary>
        /// مرتب سازی گزارش بر اساس استفاده از فاکتور های نظارتی
        /// </summary>        
        [ColumnName("SortByControlsFactors")]
        public bool SortByControlsFactors { get; set; }

        /// <summary>
        /// مرتب سازی گزارش به صورت نزولی یا صعودی
        /// </summary>
        [ColumnName("DescendingSorting")]
        public bool DescendingSorting { get; set; }
        #endregion

        /// <summary>
        /// Null until filled. SelectedKarkardFactor holds a short for one entry, with no link to
        /// this list kept here.
        /// </summary>
        public List<BranchCardModel> KarkardFactors { get; set; }
        public short SelectedKarkardFactor { get; set; }

    }
}
