/*
 * Serializes only a service's title and number, a lighter contract than the full service record.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoServiceSummaryInformation : DtoBase
    {
        #region Data Members

        [DataMember]
        public string Title { get; set; }

        [DataMember]
        public int ServiceNumber { get; set; }

        #endregion
    }
}
