/*
 * Gathers employee helpers for the Dalnoro component: column-name lists, sort-field mapping,
 * property-name validation, cache timestamp updates, and queries for employee logs. The three
 * log-by-employee methods share one pattern. Each first resolves the employees' last states
 * through GetEmployeeLastStates. It then builds a LogEmployeeFilter from those states' Emp_Id
 * values and passes a fresh paging object to the business layer. Each returns an empty list, and
 * skips the business layer, when the input numbers or the resolved states are null or empty. The
 * static helpers keep no state; the timestamp methods write only to the shared MapCache.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

using Dalnoro.Common;
using Dalnoro.Data;
using Dalnoro.ServiceShared;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;
using ServiceShared.ServiceLayerShared;


namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewDalnoroEmployeeComponent : Shared.Components.NewBaseComponent
    {
        

        /// <summary>
        /// Copies the position id into the grade id only when the branch configuration says grades
        /// come from the general structure; otherwise GradeId keeps whatever value it already had.
        /// The employee is changed in place and nothing is returned.
        /// </summary>
        private static void ApplyBranchConfigToEmployee(Employee d, Shared.Cache.BranchConfigCache branchConfigCache)
        {

            if (branchConfigCache.ReadEmployeeGradeFromGeneralStructure())
            {
                d.GradeId = d.PositionId;
            }
        }


        /// <summary>
        /// Stamps the employee's entry in the shared MapCache with the current server time; the
        /// long number is cast to int because that is the key type UpdateEmployeeTimestamp takes.
        /// </summary>
        private static void SetEmployeeStatus(long employeeNumber)
        {
            Shared.Cache.MapCache.UpdateEmployeeTimestamp(DateUtil.ServerNow, (int)employeeNumber);
        }


        /// <summary>
        /// Makes the same MapCache call as SetEmployeeStatus, recording the current server time
        /// against the employee number cast to int.
        /// </summary>
        private static void ClearEmployeeStatus(long employeeNumber)
        {
            Shared.Cache.MapCache.UpdateEmployeeTimestamp(DateUtil.ServerNow, (int)employeeNumber);
        }


        /// <summary>
        /// Builds the base list of employee column names by growing a string array one name at a
        /// time, so the order of the calls below is the order of the result. The first group holds
        /// the cut, meal, floating-time and overtime settings. Later groups hold service and
        /// employment fields, then the UserDevice fields.
        /// </summary>
        private static string[] GetEmployeeColumnNames()
        {
            // Starts from an empty array so that each AddValueToListOfStrings call returns a new
            // array that replaces this one.
            string[] shortFields = new string[] {};
            shortFields = StringHelper.AddValueToListOfStrings(shortFields, "IsCut");
            shortFields = StringHelper.AddValueToListOfStrings(shortFields, "Cut_Reason");
            shortFields = StringHelper.AddValueToListOfStrings(shortFields, "End_Date");
            shortFields = StringHelper.AddValueToListOfStrings(shortFields, "HasBreakfast");
            shortFields = StringHelper.AddValueToListOfStrings(shortFields, "HasLunch");
            shortFields = StringHelper.AddValueToListOfStrings(shortFields, "HasDinner");
            shortFields = StringHelper.AddValueToListOfStrings(shortFields, "HurryTime");
            shortFields = StringHelper.AddValueToListOfStrings(shortFields, "DelayTime");
            shortFields = StringHelper.AddValueToListOfStrings(shortFields, "FloatingType");
            shortFields = StringHelper.AddValueToListOfStrings(shortFields, "DelayFloatingTime");
            shortFields = StringHelper.AddValueToListOfStrings(shortFields, "HurryFloatingTime");
            shortFields = StringHelper.AddValueToListOfStrings(shortFields, "ExitFloatingTime");
            shortFields = StringHelper.AddValueToListOfStrings(shortFields, "MaxFloatingTime");
            shortFields = StringHelper.AddValueToListOfStrings(shortFields, "MaxFloatingCount");
            shortFields = StringHelper.AddValueToListOfStrings(shortFields, "FloatingToMor");
            shortFields = StringHelper.AddValueToListOfStrings(shortFields, "MJobran");
            shortFields = StringHelper.AddValueToListOfStrings(shortFields, "RJobran");
            shortFields = StringHelper.AddValueToListOfStrings(shortFields, "FloatingState");
            shortFields = StringHelper.AddValueToListOfStrings(shortFields, "MaxDayOver");
            shortFields = StringHelper.AddValueToListOfStrings(shortFields, "MaxHolidOver");
            shortFields = StringHelper.AddValueToListOfStrings(shortFields, "MinPrevOver");
            shortFields = StringHelper.AddValueToListOfStrings(shortFields, "MinBainOver");
            shortFields = StringHelper.AddValueToListOfStrings(shortFields, "MinAfterOver");
            shortFields = StringHelper.AddValueToListOfStrings(shortFields, "MinHolidOver");
            shortFields = StringHelper.AddValueToListOfStrings(shortFields, "Prev_BNOver");
            shortFields = StringHelper.AddValueToListOfStrings(shortFields, "After_BNOver");
            shortFields = StringHelper.AddValueToListOfStrings(shortFields, "Bain_BNOver");
            shortFields = StringHelper.AddValueToListOfStrings(shortFields, "Holiday_BNOver");
            shortFields = StringHelper.AddValueToListOfStrings(shortFields, "Min_Shab");
            shortFields = StringHelper.AddValueToListOfStrings(shortFields, "Ez_Type");
            shortFields = StringHelper.AddValueToListOfStrings(shortFields, "Mazad_Time");
            shortFields = StringHelper.AddValueToListOfStrings(shortFields, "Mazad_TimeR");
            shortFields = StringHelper.AddValueToListOfStrings(shortFields, "Mazad_TimeRz");
            shortFields = StringHelper.AddValueToListOfStrings(shortFields, "InformWay");
            shortFields = StringHelper.AddValueToListOfStrings(shortFields, "InformGh");
            shortFields = StringHelper.AddValueToListOfStrings(shortFields, "InformMorMam");
            shortFields = StringHelper.AddValueToListOfStrings(shortFields, "InformIO");
            shortFields = StringHelper.AddValueToListOfStrings(shortFields, "Sabet_Ez");
            shortFields = StringHelper.AddValueToListOfStrings(shortFields, "Peldavia_Prsnt");
            shortFields = StringHelper.AddValueToListOfStrings(shortFields, "Fix_Kar");
            shortFields = StringHelper.AddValueToListOfStrings(shortFields, "Is_Uniq");
            shortFields = StringHelper.AddValueToListOfStrings(shortFields, "Kasr_EsthType");
            shortFields = StringHelper.AddValueToListOfStrings(shortFields, "Kasr_Esth");
            shortFields = StringHelper.AddValueToListOfStrings(shortFields, "Holiday_KasrEsth");
            shortFields = StringHelper.AddValueToListOfStrings(shortFields, "Holiday_KasrBh");
            shortFields = StringHelper.AddValueToListOfStrings(shortFields, "HospitalProductivityId");

            shortFields = StringHelper.AddValueToListOfStrings(shortFields, "MonthOfKhedmat");
            shortFields = StringHelper.AddValueToListOfStrings(shortFields, "HardWorkPercent");
            shortFields = StringHelper.AddValueToListOfStrings(shortFields, "UnusualTurnShiftTime");
            shortFields = StringHelper.AddValueToListOfStrings(shortFields, "Sys_Active");
            shortFields = StringHelper.AddValueToListOfStrings(shortFields, "Emp_Date");

            shortFields = StringHelper.AddValueToListOfStrings(shortFields, "UserDeviceAuth");
            shortFields = StringHelper.AddValueToListOfStrings(shortFields, "UserDeviceCardId");
            shortFields = StringHelper.AddValueToListOfStrings(shortFields, "UserDeviceEnabled");
            shortFields = StringHelper.AddValueToListOfStrings(shortFields, "UserDevicePassword");
            shortFields = StringHelper.AddValueToListOfStrings(shortFields, "UserDevicePrivilage");

            // LINQ ToArray hands back an array, as the method's return type requires.
            return shortFields.ToArray();
        }


        /// <summary>
        /// Extends the base column list with export-only columns. Everything from
        /// GetEmployeeColumnNames comes first, in its order, and the names below follow in the
        /// order they are added. Callers that depend on column position must keep this order.
        /// </summary>
        private static string[] GetEmployeeExportColumns()
        {
            var columns = new List<string>();
            columns.AddRange(GetEmployeeColumnNames());
            columns.Add("Esteh_Save");
            columns.Add("Esteh_Save_Main");
            columns.Add("Ejbari_Mor");
            columns.Add("UserDevicePrivilage");
            columns.Add("UserDeviceEnabled");
            columns.Add("UserDevicePassword");
            columns.Add("UserDeviceAuth");
            columns.Add("UserDeviceCardId");
            return columns.ToArray();
        }


        /// <summary>
        /// Maps a sort option to the data column name used for ordering. For example, LastName
        /// yields "FamilyName" and UnitTitle yields "SectionTitle". Any value not listed, including
        /// an undefined enum value, falls through to "Emp_No", so the method never returns null.
        /// </summary>
        public static string GetSortFieldName(EmployeeSortEnumeration sortField)
        {
            string sortFieldName;
            switch(sortField)
            {
                case EmployeeSortEnumeration.PersonnelNumber:
                    sortFieldName = "Pers_No";
                    break;
                case EmployeeSortEnumeration.FirstName:
                    sortFieldName = "NameFamily";
                    break;
                case EmployeeSortEnumeration.LastName:
                    sortFieldName = "FamilyName";
                    break;
                case EmployeeSortEnumeration.GradeTitle:
                    sortFieldName = "GradeTitle";
                    break;
                case EmployeeSortEnumeration.EmploymentDate:
                    sortFieldName = "Emp_Date";
                    break;
                case EmployeeSortEnumeration.EmploymentTypeTitle:
                    sortFieldName = "EmpTypeTitle";
                    break;
                case EmployeeSortEnumeration.UnitTitle:
                    sortFieldName = "SectionTitle";
                    break;
                default:
                    sortFieldName = "Emp_No";
                    break;
            }
            return sortFieldName;
        }


        /// <summary>
        /// Rejects a property filter unless every key names a public instance property declared
        /// directly on T. A null or empty filter is rejected too.
        /// </summary>
        private static void ValidatePropertyNames<T>(List<KeyValuePair<string, object>> propertyFilter) where T : class
        {
            if (CollectionHelper.IsCollectionNullOrEmpty(propertyFilter))
            {
                throw new InputParameterValidationException(OperationResultStatus.UserMessage_Invalid);
            }
            // DeclaredOnly leaves out inherited properties, so a key naming a base-class property
            // of T fails validation even though the property exists on T.
            var properties = typeof(T).GetProperties(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public).Select(t => t.Name).ToList();
            
            foreach (var item in propertyFilter)
            {
                // The match is exact and case-sensitive, so "emp_no" does not match "Emp_No".
                // Repeated keys pass as long as each one names a valid property.
                if (!properties.Any(n => n == item.Key))
                {
                    throw new InputParameterValidationException(OperationResultStatus.UserMessage_Invalid);
                }
            }
        }


        /// <summary>
        /// Returns the business layer's history for a single employee, after first loading that
        /// employee through GetEmployeesCache.
        /// </summary>
        public List<NewEmployeePeldaviaHistory> GetPeldaviaHistory(long employeeNumber)
        {
            // GetEmployeesCache takes a collection, so the single number is wrapped in a one-item
            // list.
            var employeeNumbers = new List<long>();
            employeeNumbers.Add(employeeNumber);
            var employees = GetEmployeesCache(employeeNumbers);

            return GetDalnoroBusinessLayer(this).GetPeldaviaHistory(employeeNumber);
        }


        /// <summary>
        /// Passes the caller's paging, filter and sort data unchanged to the business layer's
        /// summary query.
        /// </summary>
        internal List<NewDalnoroLogEmployee> GetLogEmployees(PagingData<LogEmployeeFilter, LogEmployeeSortEnumeration> pagingData)
        {
            return GetDalnoroBusinessLayer(this).GetLogEmployeesForSummary(pagingData);
        }


        /// <summary>
        /// Returns log rows for the employees' last states as of the given date. No filtering or
        /// sorting is done here beyond restricting to those states' Emp_Id values.
        /// </summary>
        internal List<NewDalnoroLogEmployee> GetLogEmployeesByDate(List<long> employeeNumbers, PersianDateTime date)
        {
            var p = new List<NewDalnoroLogEmployee>();

            if (CollectionHelper.IsCollectionNotNullOrEmpty(employeeNumbers))
            {
                // Resolves each employee's state at the date. The Emp_Id values of these states,
                // not the input numbers, drive the log query.
                var lastStates = this.GetEmployeeLastStates(employeeNumbers, date);
                if (CollectionHelper.IsCollectionNotNullOrEmpty(lastStates))
                {
                    // p1 and pd refer to the same newly created paging object; only its Filter is
                    // set, and its other settings stay as CreateObject made them.
                    var p1 = PagingData<LogEmployeeFilter, LogEmployeeSortEnumeration>.CreateObject();
                    var pd = p1;
                    var filter1 = new LogEmployeeFilter();
                    // If several last states share an Emp_Id, the id appears more than once in
                    // this filter list.
                    filter1.Employees = lastStates.Select(t => t.Emp_Id).ToList();
                    pd.Filter = filter1;

                    p = GetDalnoroBusinessLayer(this).GetLogEmployeesForSummary(pd);
                }
            }
            // Stays as the empty list created above when either guard fails, so callers receive an
            // empty list rather than null for empty input.
            return p;
        }


        /// <summary>
        /// Works like GetLogEmployeesByDate, but the states are chosen by a count and a first event
        /// type instead of a date. Both values go straight to GetEmployeeLastStates without any
        /// check here.
        /// </summary>
        internal List<NewDalnoroLogEmployee> GetLogEmployeesByPage(List<long> employeeNumbers, int count, int firstEventType)
        {
            var p = new List<NewDalnoroLogEmployee>();

            if (CollectionHelper.IsCollectionNotNullOrEmpty(employeeNumbers))
            {
                // This overload of GetEmployeeLastStates decides how count and firstEventType
                // limit the states; the Emp_Id values it returns form the filter below.
                var lastStates = this.GetEmployeeLastStates(employeeNumbers, count, firstEventType);
                if (CollectionHelper.IsCollectionNotNullOrEmpty(lastStates))
                {
                    var p1 = PagingData<LogEmployeeFilter, LogEmployeeSortEnumeration>.CreateObject();
                    var pd = p1;
                    var filter1 = new LogEmployeeFilter();
                    filter1.Employees = lastStates.Select(t => t.Emp_Id).ToList();
                    pd.Filter = filter1;

                    // Uses the same summary query as the date-based method, so both return
                    // NewDalnoroLogEmployee rows.
                    p = GetDalnoroBusinessLayer(this).GetLogEmployeesForSummary(pd);
                }
            }
            return p;
        }


        /// <summary>
        /// Follows the same last-state and filter steps as GetLogEmployeesByDate. It calls the
        /// daily summary query instead, so the result holds NewDalnoroLogEmployeeSummary items
        /// rather than raw log rows.
        /// </summary>
        internal List<NewDalnoroLogEmployeeSummary> GetLogEmployeeSummaries(List<long> employeeNumbers, PersianDateTime date)
        {
            var p = new List<NewDalnoroLogEmployeeSummary>();

            if (CollectionHelper.IsCollectionNotNullOrEmpty(employeeNumbers))
            {
                var lastStates = this.GetEmployeeLastStates(employeeNumbers, date);
                if (CollectionHelper.IsCollectionNotNullOrEmpty(lastStates))
                {
                    var p1 = PagingData<LogEmployeeFilter, LogEmployeeSortEnumeration>.CreateObject();
                    var pd = p1;
                    var filter1 = new LogEmployeeFilter();
                    filter1.Employees = lastStates.Select(t => t.Emp_Id).ToList();
                    pd.Filter = filter1;

                    // Apart from the method it calls, this step is the same as in
                    // GetLogEmployeesByDate. A change to the filter or paging setup in one method
                    // likely belongs in the other two as well.
                    p = GetDalnoroBusinessLayer(this).GetLogEmployeesForKarDailySummary(pd);
                }
            }

            // Empty when no employee numbers are given or no last states are found for the date.
            return p;
        }
    }
}
