/*
 * A report model that adds a month marked required and a ReportDeviceNumber flag, each bound to a
 * column of the same name. Both stay 0 or false until set.
 */
using Support;
using System.Web;

namespace Dalnoro.Web.Models
{
    public class TradodCardReportModel : BaseReportModel
    {
        public TradodCardReportModel()
        {
          
        }

        [ColumnName("Month")]
        [RequiredValidation("")]
        [ClientInteger]
        public int Month { get; set; }

        [ColumnName("ReportDeviceNumber")]        
        public bool ReportDeviceNumber { get; set; }
    }   
}
