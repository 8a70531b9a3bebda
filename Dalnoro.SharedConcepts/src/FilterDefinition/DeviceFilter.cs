/*
 * Carries device filter criteria as a data contract. It combines lists of accepted values with one
 * nullable device number and a title string.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.FilterDefinition
{
    [DataContract()]
    public class DeviceFilter
    {
        [DataMember()]
        public List<int> DeviceNumbers { get; set; }
        /// <summary>
        /// A single nullable number sits beside the DeviceNumbers list, so a caller can give a set
        /// of numbers, one value, both or neither.
        /// </summary>
        [DataMember()]
        public Nullable<int> DeviceNumberLike { get; set; }
        [DataMember()]
        public string Title { get; set; }
        [DataMember()]
        public List<int> GateIds { get; set; }
        [DataMember()]
        public List<int> ProductNumbers { get; set; }
        [DataMember()]
        public List<short> ConnectionTypes { get; set; }
        [DataMember()]
        public List<short> AutoCollectStatuses { get; set; }
        [DataMember()]
        public List<int> ProducerNumbers { get; set; }
    }
}
