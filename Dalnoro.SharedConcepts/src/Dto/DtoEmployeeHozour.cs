/*
 * Holds one person's Hozour result as a data contract. Every property is marked DataMember, so
 * each one is serialized, including the nested errors-and-flags object and the entrance and exit
 * records.
 */
using System;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoEmployeeHozour
    {
        [DataMember]
        public DtoCalculationErrorsAndFlags ErrorsAndFlags { get; set; }

        [DataMember]
        public Boolean IsNotEmployee { get; set; }

        [DataMember]
        public int Emp_No { get; set; }

        [DataMember]
        public int Sec_No { get; set; }

        [DataMember]
        public String Name { get; set; }

        [DataMember]
        public String Family { get; set; }

        [DataMember]
        public String SectionTitle { get; set; }

        [DataMember]
        public Boolean HasHozour { get; set; }

        /// <summary>
        /// Reference-typed members such as these records and the strings stay null unless a caller
        /// sets them.
        /// </summary>
        [DataMember]
        public DtoCalculationDataFile EnteranceRecord { get; set; }

        [DataMember]
        public DtoCalculationDataFile ExitRecord { get; set; }

        [DataMember]
        public short MorMamType { get; set; }

        [DataMember]
        public String MorMamSubTitle { get; set; }

    }
}
