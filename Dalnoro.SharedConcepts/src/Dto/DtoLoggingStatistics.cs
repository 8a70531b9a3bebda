/*
 * Pairs a property name and key column with a long total, so counts can exceed int range.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoLoggingStatistics
    {
        [DataMember]
        public string PropertyName { get; set; }

        [DataMember]
        public int KeyColumn { get; set; }

        [DataMember]
        public long TotalCount { get; set; }
    }
}
