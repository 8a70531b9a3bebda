/*
 * Carries one row of a statistic: a group number, its title and an integer day count.
 */
namespace Dalnoro.SharedConcepts.Dto
{
    using System.Runtime.Serialization;

    [DataContract]
    public class DtoEmployeeDaysInGroupStatistic
    {

        [DataMember]
        public int GrpNo { get; set; }

        [DataMember]
        public string Title { get; set; }

        [DataMember]
        public int DayCount { get; set; }
    }
}
