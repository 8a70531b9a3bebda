/*
 * Carries one monitoring record through data-contract serialization. It adds meal, term,
 * served-count and error fields to the base monitoring type.
 */
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using System.Runtime.Serialization;
namespace Dalnoro.SharedConcepts.SelfDto
{
    [DataContract]
    public class DtoDataFileForMonitoring : DtoDataFileMonitoringSelf
    {
        [DataMember]
        public bool IsDesert { get; set; }

        [DataMember]
        public string MealTitle { get; set; }

        [DataMember]
        public string TermTitle { get; set; }

        [DataMember]
        public uint FoodServed { get; set; }

        [DataMember]
        public uint FoodServedForEmp { get; set; }

        [DataMember]
        public string ErrorMessage { get; set; }

        /// <summary>
        /// Starts as NotSet, so a newly built record shows no outcome until code assigns one.
        /// </summary>
        [DataMember]
        public OperationResultStatus ResultStatus { get; set; } = OperationResultStatus.NotSet;

    }
}
