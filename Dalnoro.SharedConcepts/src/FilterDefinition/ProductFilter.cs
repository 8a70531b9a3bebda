/*
 * Holds product filter criteria as a data contract: lists of numbers, types, producers and enroll
 * standards, a title, and nullable feature flags.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.FilterDefinition
{
    [DataContract()]
    public class ProductFilter
    {
        [DataMember()]
        public List<int> ProductNumbers { get; set; }
        [DataMember()]
        public string Title { get; set; }
        [DataMember()]
        public List<short> ProductTypes { get; set; }
        /// <summary>
        /// ProducerNumbers is a list of short here but a list of int in DeviceFilter. Copying
        /// values from there into here needs an explicit narrowing cast.
        /// </summary>
        [DataMember()]
        public List<short> ProducerNumbers { get; set; }
        [DataMember()]
        public List<short> EnrollStandards { get; set; }
        [DataMember()]
        public Nullable<bool> HasFingerPrint { get; set; }
        [DataMember()]
        public Nullable<bool> HasFace { get; set; }
        [DataMember()]
        public Nullable<bool> HasRfReader { get; set; }
        [DataMember()]
        public Nullable<bool> HasU { get; set; }
    }
}
