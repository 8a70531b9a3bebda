/*
 * Pairs the request and response text of one user activity for serialization.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoUserActivityDetail
    {
        [DataMember]
        public string Request { get; set; }

        [DataMember]
        public string Response { get; set; }
    }
}
