/*
 * Holds monitoring data: a date string, gate identifiers as a JSON string alongside a list of gate
 * models, and a cloud identifier.
 */
using System.Collections.Generic;

namespace Dalnoro.Web.Models
{
    public class TradodMonitoringModel
    {
        #region *** Constructors ***

        public TradodMonitoringModel()
        {
        }

        #endregion

        public string DateString { get; set; }

        public string GateIdsInJsonFormat { get; set; }

        public List<GateModel> Gates { get; set; }

        public string CloudId { get; set; }
    }
}
