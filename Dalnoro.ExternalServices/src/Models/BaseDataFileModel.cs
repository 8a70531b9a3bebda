/*
 * Holds one data-file entry: employee number, national ID, integer date and time, and an optional
 * device number. It derives a standard DateTime from the date and time.
 */
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using MD.PersianDateTime;
using System;
using System.Net.Http;
using System.Web.Http;

namespace Dalnoro.ExternalServices.Models
{
    public class BaseDataFileModel
    {
        public int EmployeeNumber { get; set; }
        public string NationalId { get; set; }
        public int Date { get; set; }
        public int Time { get; set; }
        public int? DeviceNumber { get; set; }
        public DateTime StandardDateTime 
        { 
            get
            {
                // Recomputed on every read. Date is parsed as a Persian date, then Time, converted
                // by ToMinute, is added as minutes.
                var tempDate = PersianDateTime.Parse(this.Date);
                tempDate = tempDate.AddMinutes(this.Time.ToMinute());

                return tempDate.ToDateTime();
            }
        }
    }
}
