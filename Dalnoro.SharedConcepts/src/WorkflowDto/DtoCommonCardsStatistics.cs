/*
 * Carries a card number, a title and two employee counts as a data contract, so each marked
 * property is included when serialized.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.WorkflowDto
{
    [DataContract]
    public class DtoCommonCardsStatistics
    {
        public DtoCommonCardsStatistics()
        {
        }


        [DataMember]
        public int Card_No { get; set; }

        [DataMember]
        public string Title { get; set; }

        /// <summary>
        /// Declared as short, so each count is limited to 32767.
        /// </summary>
        [DataMember]
        public short TotalNotAccessEmployeeCount { get; set; }

        [DataMember]
        public short CommonNotAccessEmployeeCount { get; set; }
    }
}
