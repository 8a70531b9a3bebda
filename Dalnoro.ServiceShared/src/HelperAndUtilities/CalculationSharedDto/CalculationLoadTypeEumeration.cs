/*
 * Load or processing modes numbered 0 to 40 with no duplicates: the first two get 0 and 1
 * implicitly and the rest continue explicitly from 2. Only those first two carry EnumMember, so
 * they alone serialize by name through the data contract.
 */
using System.Runtime.Serialization;

namespace Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto
{
    [DataContract(Name = "CalculationLoadTypeEumeration")]
    public enum CalculationLoadTypeEumeration
    {

        [EnumMember(Value = "BaseOnCurrentState")]
        BaseOnCurrentState,

        /// <summary>
        /// Inserting a member before this one would give the new member 1 and push this one to 2,
        /// the same value as Advanced, so an int comparison or switch could no longer tell them
        /// apart.
        /// </summary>
        [EnumMember(Value = "BaseOnEndDateOfMonth")]
        BaseOnEndDateOfMonth,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        Advanced = 2,
        All = 3,
        ApiCalc = 4,
        Both = 5,
        Branch = 6,
        ByEmployeeNumber = 7,
        CalculationAndPublishing = 8,
        CalculationAndSave = 9,
        CalculationLoadTypeNormal = 10,
        Current = 11,
        Custom = 12,
        DataTable = 13,
        DayManagmentSave = 14,
        Dto = 15,
        FirstVersion = 16,
        Hourly = 17,
        IncludeAll = 18,
        JustLoadRequestedParams = 19,
        Load = 20,
        LoadData = 21,
        LoadHasLogBeforeThresholdHour = 22,
        LoadOverallNCalculate = 23,
        LoadTemporarlyAndPermenetlyWorkStatus = 24,
        LoadUndefinedClassCount = 25,
        MinLoad = 26,
        Monthly = 27,
        NoHistory = 28,
        NoLoad = 29,
        Normal = 30,
        NotSpecified = 31,
        OneEmployeeForTheTroubleshootingOfCalculations = 32,
        OnlySpecialCalculatableFields = 33,
        ReCalculateStatelessAll = 34,
        ServiceBase = 35,
        SummaryStatus = 36,
        TrubleshootOneEmployee = 37,
        ZeroInitialized = 38,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        CalView = 39,
        Calculation = 40
    }
}
