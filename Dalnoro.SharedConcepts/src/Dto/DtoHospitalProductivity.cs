/*
 * Data contract carrying an integer Id, a Grade string and two integers, GTime and DefaultGTime,
 * built on DtoBase.
 */
using System.Data.Entity;
using System.Runtime.Serialization;
using Dalnoro.Common;

namespace Dalnoro.SharedConcepts.Dto
{
    /// <summary>
    /// Under DataContract, only members marked DataMember are serialized.
    /// </summary>
    [DataContract]
    public class DtoHospitalProductivity : DtoBase
    {
        public DtoHospitalProductivity()
        {

        }

        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public string Grade { get; set; }

        [DataMember]
        public int GTime { get; set; }

        [DataMember]
        public int DefaultGTime { get; set; }
    }
}
