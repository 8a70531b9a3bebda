/*
 * Holds special card filter criteria as a data contract: lists of ids, employee numbers and device
 * numbers, plus two nullable flags.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.FilterDefinition
{
    [DataContract()]
    public class DeviceSpecialCardFilter
    {
        [DataMember()]
        public List<int> Ids { get; set; }
        [DataMember()]
        public List<long> EmployeeNumbers { get; set; }
        [DataMember()]
        public List<int> DeviceNumbers { get; set; }

        /// <summary>
        /// Each nullable bool has three states: true, false or unset.
        /// </summary>
        [DataMember()]
        public Nullable<bool> Unauthorized { get; set; }
        [DataMember()]
        public Nullable<bool> WithoutFp { get; set; }
    }
}
