/*
 * Carries a start and end date as text, each checked by PersianDateValidation, plus the grid model
 * used with the readouts.
 */
using System.Web.Mvc;
using Support;

namespace Dalnoro.Web.Models
{
    public class DeviceReadoutModel
    {
        public DeviceReadoutModel()
        {
        }

        [PersianDateValidation]
        [ColumnName("StartDate")]
        public string StartDate { get; set; }

        [PersianDateValidation]
        [ColumnName("EndDate")]
        public string EndDate { get; set; }

        public MdsKnockoutGridViewModel GridViewModel { get; set; }
    }
}
