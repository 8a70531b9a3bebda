/*
 * Holds a record identifier, a short duration and a card-number status value as one serializable
 * row.
 */
using System;
using System.Runtime.Serialization;

using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.SharedConcepts.Dto
{
    public class DtoDataFileAndStatus
    {
        [DataMember]
        public Int64 Id { get; set; }

        /// <summary>
        /// Int16, so at most 32767.
        /// </summary>
        [DataMember]
        public Int16 Duration { get; set; }

        [DataMember]
        public CardNumberEnumeration StatusEnum { get; set; }

    }
}
