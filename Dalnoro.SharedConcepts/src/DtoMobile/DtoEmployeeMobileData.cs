/*
 * Records one mobile entry: an ID, a long Emp_No, a date, an integer UserRole, and Provider and
 * IMEI strings, all marked for data contract serialization.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.DtoMobile
{
    [DataContract()]
    public class DtoEmployeeMobileData
    {
        [DataMember()]
        public int ID { get; set; }
        [DataMember()]
        public long Emp_No { get; set; }
        /// <summary>
        /// Holds DateTime.MinValue when never assigned.
        /// </summary>
        [DataMember()]
        public DateTime Date { get; set; }
        [DataMember()]
        public int UserRole { get; set; }
        [DataMember()]
        public string Provider { get; set; }
        [DataMember()]
        public string IMEI { get; set; }
      
    }

}
