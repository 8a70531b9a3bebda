/*
 * Declares four plain data holders: a pre-sale assistant record keyed by PaEmpNo with a list of
 * per-employee status rows, a set of meal limits and prices, and a device-user record that extends
 * SelfEmployeeSummaryInformation with device credentials.
 */
using System.Collections.Generic;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Business.Self.Dto
{
    public class SelfEmployeePreSaleAssistantDetail
    {
        public long EmpNo { get; set; }
        public bool Status { get; set; }
    }
    public class SelfEmployeePreSaleAssistant
    {
        public long PaEmpNo { get; set; }
        /// <summary>
        /// Details is not initialized, so it stays null until assigned, and code reading it must
        /// check for null before iterating.
        /// </summary>
        public List<SelfEmployeePreSaleAssistantDetail> Details { get; set; }
        
    }

    public class SelfEmployeeMaxMealsWithDetails
    {
        public short MaxMeals { get; set; }
        public short FirstMeals { get; set; }
        public short SecondMeals { get; set; }
        public short ThirdMeals { get; set; }
        /// <summary>
        /// The prices are short like the counts, so each one is limited to 32767.
        /// </summary>
        public short FirstLunchPrice { get; set; }
        public short SecondLunchPrice { get; set; }
        public short ThirdLunchPrice { get; set; }
        public short FirstMealPrice { get; set; }
        public short SecondMealPrice { get; set; }
        public short ThirdMealPrice { get; set; }
        public short MaxDsr { get; set; }
    }

    public class SelfEmployeeDevice : SelfEmployeeSummaryInformation
    {
        public string UserDevicePassword { get; set; }
        public short UserDevicePrivilage { get; set; }
        public bool UserDeviceEnabled { get; set; }
        public int UserDeviceAuth { get; set; }
        public long? UserDeviceCardId { get; set; }

    }
   
   
}
