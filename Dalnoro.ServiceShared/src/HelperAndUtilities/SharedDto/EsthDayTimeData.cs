/*
 * Mutable bundle of employee-level values, matching group-level values and two parameter-file
 * settings, all settable without checks.
 */
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using DalnoroDefinitions = Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.ServiceShared.HelperAndUtilities.SharedDto
{
    public class EsthDayTimeData
    {
        public EsthDayTimeData()
        {
        }

        /// <summary>
        /// Employee-level values; only IsUnique and IsHourlyContract have no group counterpart
        /// below.
        /// </summary>
        public DalnoroDefinitions.IsUniqueEnumeration EmployeeIsUnique { get; set; }
        public int EmployeeKasr_Esth { get; set; }
        public int EmployeeMazadTimeR { get; set; }
        public DalnoroDefinitions.KasrEsthTypeEnumeration EmployeeKasr_EsthTypeEnum { get; set; }
        public bool EmployeeIsHourlyContract { get; set; }
        public DalnoroDefinitions.EzTypeEmployeeEnumeration EmployeeEzTypeEnum { get; set; }

        public DalnoroDefinitions.KasrEsthTypeEnumeration GroupKasr_EsthTypeEnum { get; set; }
        public int GroupKasr_Esth { get; set; }
        public int GroupMazadTimeR { get; set; }
        /// <summary>
        /// EzTypeGroupEnumeration is a different type from the employee field's
        /// EzTypeEmployeeEnumeration, so copying between the two needs an explicit conversion.
        /// </summary>
        public DalnoroDefinitions.EzTypeGroupEnumeration GroupEzTypeEnum { get; set; }

        public int ParamFileEstehFixDayTime { get; set; }
        public bool ParamFileIsEstehDayTimeFix { get; set; }
        
    }
}
