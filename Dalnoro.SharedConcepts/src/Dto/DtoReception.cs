/*
 * Holds an entry record as a data contract, with an optional request link, entry and nullable exit
 * times, person and section fields, and three nested lists whose element types serialize with it.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoReception
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public int? RequestId { get; set; }

        [DataMember]
        public System.DateTime EntryDateTime { get; set; }

        /// <summary>
        /// Nullable, so a record can carry an entry time without any exit time.
        /// </summary>
        [DataMember]
        public System.DateTime? ExitDateTime { get; set; }

        [DataMember]
        public int EmpNo { get; set; }

        [DataMember]
        public int SecNo { get; set; }

        [DataMember]
        public string Reason { get; set; }

        [DataMember]
        public string CompanyName { get; set; }

        [DataMember]
        public string Description { get; set; }

        /// <summary>
        /// Kept apart from Attendances, so this count need not match that list's Count.
        /// </summary>
        [DataMember]
        public short NofAttendance { get; set; }

        [DataMember]
        public bool HasCar { get; set; }

        [DataMember]
        public string EmpFullName { get; set; }

        [DataMember]
        public string SectionTitle { get; set; }


        [DataMember]
        public List<DtoAttendance> Attendances { get; set; }

        [DataMember]
        public List<DtoGuestCar> GuestCars { get; set; }

        [DataMember]
        public List<DtoIncludedItem> IncludedItems { get; set; }
    }



}
