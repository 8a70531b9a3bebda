/*
 * Carries two long identifiers, nine integer counts and one float percentage as a data contract,
 * each property serialized under its own name.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoKarkardEmployeeMonth
    {
        [DataMember]
        public long Emp_No { get; set; }

        [DataMember]
        public long Pers_No { get; set; }

        [DataMember]
        public int KarkardAdi { get; set; }

        [DataMember]
        public int Absent { get; set; }

        [DataMember]
        public int Estehghaghi { get; set; }

        [DataMember]
        public int Bimari { get; set; }

        [DataMember]
        public int SumBedoneHoghogh { get; set; }

        [DataMember]
        public int EzafeKarPardakhti { get; set; }

        [DataMember]
        public int Shabkari { get; set; }

        [DataMember]
        public int MandehMorakhasi { get; set; }

        [DataMember]
        public int NowbatKari { get; set; }

        /// <summary>
        /// Only member held as float, so it keeps fractions that the int members cannot.
        /// </summary>
        [DataMember]
        public float PrecentNowbatKari { get; set; }

    }
}
