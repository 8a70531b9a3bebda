/*
 * Holds per-year figures as a data contract by adding a code, a year and twelve nullable monthly
 * values to the inherited summary members, each marked with DataMember for serialization.
 */
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Newtonsoft.Json;
using System.ServiceModel;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoEmpYearSummaryInformation : DtoEmployeeSummaryInformation
    {
        [DataMember]
        public int SpecCode { get; set; }

        /// <summary>
        /// Declared as short, so the year must fit in a 16-bit signed value.
        /// </summary>
        [DataMember]
        public short Year { get; set; }

        /// <summary>
        /// Month1 through Month12 are nullable, so a month can be left without a value, which stays
        /// distinct from zero; nothing here ties them to Year.
        /// </summary>
        [DataMember]
        public int? Month1 { get; set; }

        [DataMember]
        public int? Month2 { get; set; }

        [DataMember]
        public int? Month3 { get; set; }

        [DataMember]
        public int? Month4 { get; set; }

        [DataMember]
        public int? Month5 { get; set; }

        [DataMember]
        public int? Month6 { get; set; }

        [DataMember]
        public int? Month7 { get; set; }

        [DataMember]
        public int? Month8 { get; set; }

        [DataMember]
        public int? Month9 { get; set; }

        [DataMember]
        public int? Month10 { get; set; }

        [DataMember]
        public int? Month11 { get; set; }

        [DataMember]
        public int? Month12 { get; set; }

    }
}
