using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.SharedConcepts;
using Dalnoro.Business.Self.EntityComponent;
using Dalnoro.Business.Self.Dto;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.ServiceShared.HelperAndUtilities.SharedDto;
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.Framework.BusinessBase.Dalnoro.Dto;
using System.Data.Entity;
using MD.PersianDateTime;

namespace Dalnoro.Business.Self.ZaltaVelEntityComponent
{
    using DalnoroDefinitions = global::Dalnoro.SharedConcepts.DalnoroDefinitions;

    public partial class ZaltaVelSelfEmployeeComponent : SelfBaseComponent
    {
        /// <summary>
        /// بر اساس فیلدهای دلخواه کاربر تمامی کارکنان را نشان می دهد
        /// </summary>
        ///<param name="predicate">
        /// شرط مورد نظر برای جستجوی کارکنان
        ///</param>
        ///<returns name="List">
        ///کارکنان مورد نظر به صورت یک لیست بر گشت داده شدند
        /// </returns>
        public List<SelfEmployeeDevice> GetListForDevice(ServicePredicateBuilder<SelfEmployee> predicate)
        {
            UtilityComponent.ValidatePredicate(predicate);
            predicate = WhereConditionForEmployeeListPredicateForDevice(predicate);
            predicate = ActiveEmployeePredicate(predicate);
            List<SelfEmployee> lstEmp = QuerySelfEmployeesByBuilder(predicate).ToList();

            // An empty match returns a new empty list, not null.
            if (lstEmp.IsCollectionNullOrEmpty())
            {
                return new List<SelfEmployeeDevice>();
            }
            else
            {
                // Summaries are built from the same loaded list, and the name and position fields
                // are then copied from the employee with the same employee number.
                List<SelfEmployeeDevice> result = SelfEmployeeComponent.MapToSummaries<SelfEmployeeDevice>(lstEmp);

                foreach (var item in result)
                {
                    // This is a linear search for each summary, so the loop is quadratic in the
                    // number of employees returned.
                    var matchedEmployee = lstEmp.FirstOrDefault(em => em.Emp_No == item.EmployeeNo);

                    if (matchedEmployee != null)
                    {
                        item.FirstName = matchedEmployee.First_name;
                        item.LastName = matchedEmployee.Last_name;
                        item.OrganizationalPositionTitle = matchedEmployee.Org_pos_title;
                        item.EmploymentStartDate = matchedEmployee.Org_emp_start_dt;
                        item.OrganizationalPositionStartDate = matchedEmployee.Org_pos_start_date;
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// بر اساس فیلدهای دلخواه کاربر تمامی کارکنان را نشان می دهد
        /// </summary>
        ///<param name="predicate">
        /// شرط مورد نظر برای جستجوی کارکنان
        ///</param>
        ///<returns name="List">
        ///تعداد کارکنان مورد نظر  بر گشت داده شدند
        /// </returns>
        public int GetCountForDevice(ServicePredicateBuilder<SelfEmployee> predicate)
        {
            UtilityComponent.ValidatePredicate(predicate);
            predicate = WhereConditionForEmployeeListPredicateForDevice(predicate);
            predicate = ActiveEmployeePredicate(predicate);
            // Applied last here, after the device and active filters, because only the row count
            // is read.
            predicate = UsePredicateOnlyForCounting(predicate);
            return QuerySelfEmployeesByBuilder(predicate).Count();
        }

        /// <summary>
        /// BulkUpdate For Selected Employee base on Specifeic Predicate
        /// </summary>
        /// <param name="predicate">BulkSave Predicate</param>
        /// <param name="fieldAndValueForUpdate">New Values For Update</param>
        public bool BulkSaveForDevice(ServicePredicateBuilder<SelfEmployee> predicate, List<KeyValuePair<string, object>> fieldAndValueForUpdate)
        {

            UtilityComponent.ValidatePredicate(predicate);

            // Unlike the list and count methods, the counting-only step runs here before the
            // device and active filters, so the update targets the same active device set.
            predicate = UsePredicateOnlyForCounting(predicate);
            predicate = WhereConditionForEmployeeListPredicateForDevice(predicate);
            predicate = ActiveEmployeePredicate(predicate);

            // Fields are checked against the SelfEmployeeDevice shape before anything is written,
            // so the update is limited to what the device view exposes.
            SelfEmployeeComponent.VerifyFieldsForType<SelfEmployeeDevice>(fieldAndValueForUpdate);

            return UpdateSelfEmployees(predicate, fieldAndValueForUpdate, true);
        }

        /// <summary>
        /// بر اساس نوع مرتب سازی جستجو برای انتخاب نفر بعد و نفر قبل از 
        /// </summary>
        /// <param name="currentEmployeeNumber">شماره کارمندی نفر انتخاب شده</param>
        /// <param name="sortField">ضوع مرتب سازی جستجوی نفر بعد و نفر قبل</param>
        /// <returns> نفر بعد و نفر قبل شماره کارمندی که در ورودی وجود دارد </returns>
        public EmployeeNextAndPrevious GetNextAndPreviousForActive(int currentEmployeeNumber, DalnoroDefinitions.EmployeeSortEnumeration sortField)
        {
            // Starts from an always-true predicate, so the active, device and manager-visibility
            // filters below do all the narrowing.
            var predicate = PredicateGenerator.True<SelfEmployee>();
            predicate.UseOrInPredicate(ActiveEmployeePredicate(predicate));
            UtilityComponent.ValidatePredicate(predicate);
            predicate = WhereConditionForEmployeeListPredicateForDevice(predicate);
            predicate = ActiveEmployeePredicate(predicate);

            // The predicate is passed without reassignment, so this call only affects the query if
            // it changes the builder in place.
            VisibilityRecursiveManagersBasedOnUserConfig(predicate);

            var employees = QuerySelfEmployeesByBuilder(predicate).Select(x => x.Emp_No).ToList();

            // When no employee is visible, an empty EmployeeNextAndPrevious is returned and the
            // SQL lookup is skipped.
            if (employees.IsCollectionNullOrEmpty())
            {
                return new EmployeeNextAndPrevious();
            }
            else
            {
                // The enum's string value is used as the order-by column name, so each
                // EmployeeSortEnumeration member must map to a real column.
                var orderByColumn = EnumUtils.GetStringValueOf(sortField);
                return SQLUtilityComponent.FindEmployeeNextAndPrevious(CreateActiveContext(), employees, currentEmployeeNumber, orderByColumn);
            }
        }
         
        /// <summary>
        /// Pass-through that builds an EmployeeComponent over this component's Context and
        /// SecurityContext and disposes it on return, so the caller gets the result list, not the
        /// component.
        /// </summary>
        internal List<EmployeeGroupsInIntervalResult> GetEmployeeGroupsInInterval(List<int> employeNumberlist, int fromDate, int toDate)
        {
            using (EmployeeComponent emp = new EmployeeComponent(this.Context, this.SecurityContext))
            {
                return emp.GetEmployeeGroupsInInterval(employeNumberlist, fromDate, toDate);
            }
        }

        /// <summary>
        /// Like the group lookup, but the range is given as PersianDateTime values and passed
        /// through unchanged to the standard-format shift query.
        /// </summary>
        internal List<EmpShiftStandardFormat> GetEmpShiftsInPersianInterval(List<int> employeNumberlist, PersianDateTime fromDate, PersianDateTime toDate)
        {
            using (EmployeeComponent emp = new EmployeeComponent(this.Context, this.SecurityContext))
            {
                return emp.GetStandardFormatShiftsByQuery(employeNumberlist, fromDate,toDate);
            }
        } 
    }
}
