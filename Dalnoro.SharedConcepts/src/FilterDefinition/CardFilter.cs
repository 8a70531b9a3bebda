/*
 * Extends CardTypeFilter with card-level values, so every member of both classes travels in one
 * data contract. BranchCardFilter builds on it in turn.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.FilterDefinition
{
    [DataContract]
    public class CardFilter : CardTypeFilter
    {
        [DataMember]
        public List<Int16> CardNumbers { get; set; }
        [DataMember]
        public String ParamName { get; set; }
        [DataMember]
        public String KarkerdName { get; set; }
        [DataMember]
        public List<Int16> WorkflowCardTypeCodes { get; set; }
        [DataMember]
        public List<Int16> WorkflowActionIds { get; set; }
        /// <summary>
        /// Unlike the Boolean flags below, IsDay is a nullable Int16 and may be left without a
        /// value.
        /// </summary>
        [DataMember]
        public Int16? IsDay { get; set; }
        [DataMember]
        public Boolean? IsCertification { get; set; }
        [DataMember]
        public Boolean? IsDaily { get; set; }
    }
}
