/*
 * Holds the year, month, output file type and Sec_No for a salary file.
 */
using Support;
using System.Web;

namespace Dalnoro.Web.Models
{
    public class SalaryFileViewModel
    {
        [ClientInteger]
        [ColumnName("Year")]
        public int Year { get; set; }

        [ClientInteger]
        [ColumnName("Month")]
        public int Month { get; set; }

        /// <summary>
        /// The column name OutputFileType differs from the property name PayFormatType.
        /// </summary>
        [ColumnName("OutputFileType")]
        public short PayFormatType { get; set; }

        public string Sec_No { get; set; }
    }
}
