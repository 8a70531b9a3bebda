/*
 * Pairs a list of mobile card type entries with a string that carries changed data as JSON.
 */
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DtoMobile;
using Dalnoro.SharedConcepts.DalnoroDefinitions.WF;
using System.Collections.Generic;

namespace Dalnoro.Web.Models.WorkFlow
{
    /// <MetaDataID>{c67d74ab-7b78-4c57-9be7-fb4c317c1d7d}</MetaDataID>
    public class SetPermissionViewModel
    {
        /// <summary>
        /// حالت های مختلف کارت
        /// </summary>
        public List<DtoMobileWfCardType> Permissions { get; set; }
        /// <summary>
        /// This stays raw text, and nothing in this model parses it.
        /// </summary>
        public string ChangedDataInJsonFormat { get; set; }
    }
}
