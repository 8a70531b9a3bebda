/*
 * Bundles one employee's numbers, name, section, daily work status and a nested shift object into
 * a data contract for transfer; every property is a plain get and set with no checks, so null
 * strings or a null Shift pass through unchanged.
 */
using System.Runtime.Serialization;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.SharedConcepts.SelfDto
{
    [DataContract]
    public class DtoSelfDataOrganizerEmployeeShiftInfo : DtoBase
    {
        public DtoSelfDataOrganizerEmployeeShiftInfo()
        {
        }

        //کاربر
        //شماره شخصیت
        [DataMember]
        public int Emp_No { get; set; }

        /// <summary>
        /// Pers_No is a long while Emp_No is an int.
        /// </summary>
        [DataMember]
        public long Pers_No { get; set; }

        //نام
        [DataMember]
        public string Name { get; set; }

        //نام خانوادگی
        [DataMember]
        public string Family { get; set; }

        //شماره بخش
        [DataMember]
        public int Sec_No { get; set; }

        //عنوان بخش
        [DataMember]
        public string SectionTitle { get; set; }

        //وضعیت کاری در روز
        [DataMember]
        public DayStatusEmployeeWorkProgramEnumeration WorkProgram { get; set; }

        //جزئیات شیفت
        [DataMember]
        public DtoSelfDataOrganizerShiftInfo Shift { get; set; }
    }
}
