using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using System.Collections.Generic;

namespace Dalnoro.SharedConcepts.ApiParamModels
{
    /// <summary>
    /// The Params Device Special Card Save.
    /// </summary>
    public  class ParamsDeviceSpecialCardSave
    {
        /// <summary>
        /// Gets or sets the value of the entities.
        /// </summary>
        public List<DtoDeviceSpecialCard> Entities { get; set; }

        /// <summary>
        /// Gets or sets the value of the filed.
        /// </summary>
        public DeviceSpecialCardsFieldEnumeration FiledForSave { get; set; }

        /// <summary>
        /// Gets or sets the value of Device Number.
        /// </summary>
        public int DeviceNumber { get; set; }
    }
}
