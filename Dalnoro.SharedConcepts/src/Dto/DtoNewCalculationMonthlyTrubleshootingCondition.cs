/*
 * Describes a condition on one MonthlyTrubleshootingFieldEnumeration field; every limit is a
 * nullable int, so an unset limit travels as null rather than as zero.
 */
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoNewCalculationMonthlyTrubleshootingCondition
    {
        [DataMember]
        public MonthlyTrubleshootingFieldEnumeration Field { get; set; }

        [DataMember]
        public int? Count { get; set; }

        [DataMember]
        public int? MaxValue { get; set; }

        [DataMember]
        public int? MinValue { get; set; }

        [DataMember]
        public int? MinSumForMonth { get; set; }
    }
}
