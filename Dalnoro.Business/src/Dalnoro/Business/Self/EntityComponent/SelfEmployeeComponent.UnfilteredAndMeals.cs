using System.Data.Entity;
using Dalnoro.Business.Self.Dto;
using Dalnoro.Common;
using Dalnoro.Data;

using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.Common.Predicate;
using Dalnoro.Business.Dalnoro.EntityComponents;
using System.Data;
using System.Reflection.Emit;

namespace Dalnoro.Business.Self.EntityComponent
{
    public partial class SelfEmployeeComponent : SelfBaseComponent
    {
        /// <summary>
        /// دریافت دامنه فعالسیت کارکن برای کنترول ورود و خروج
        /// </summary>
        public SelfEmployeeIoControlData GetEmployeeIoControlType(int employeeNumber)
        {

            // Cut-off and inactive employees give null, the same result as an unknown number.
            var selector = childContext.SelfEmployees
                .Where(row=>row.Emp_No == employeeNumber && !row.IsCut && row.Sys_Active == true).Select(
                row => new SelfEmployeeIoControlData
                {
                    IoControl = row.IoControl,
                    MinHozoor4Meal = row.MinHozoor4Meal
                });
            // If more than one active row has the same number, the first row the database returns
            // is used.
            return selector.FirstOrDefault();
           
        }

        /// <summary>
        /// جمع آوری اطلاعات کارکنان با فیلتر ست شده
        /// بدون احتساب ترمین نت فعال
        /// </summary>
        public List<SelfEmployeeSummaryInformation> PublicSearchEmployeeSummaryInfoWithNotFilter(ServicePredicateBuilder<SelfEmployee> predicate)
        {
            // No IsCut or paging operand is added here, so the result follows only whatever the
            // caller has already set on the predicate.
            return FindSummaries(predicate)
                .ToList();
        }

        /// <summary>
        /// جستجوی کارکنان با فیلتر ست شده
        /// بدون احتساب ترمین نت فعال
        /// </summary>
        public List<SelfEmployee> PublicSearchEmployeeWithNotFilter(ServicePredicateBuilder<SelfEmployee> predicate)
        {
            // Applies the predicate exactly as the caller built it, with no IsCut filter added.
            return FindEmployees(predicate)
                .ToList();
        }

        /// <summary>
        /// دریافت شماره کارکنان با فیلتر ست شده
        /// بدون احتساب ترمین نت فعال
        /// </summary>
        public List<Int32> GetEmployeeNumberWithNotFilter(ServicePredicateBuilder<SelfEmployee> predicate)
        {
            // Adds no filter of its own, so cut-off employees come back unless the caller's
            // predicate leaves them out.
            var queryable = FindEmployees(predicate);

            var selector = queryable.Select(row => row.Emp_No);

            var list = selector.ToList();

            return list;
        }

        /// <summary>
        /// دریافت تعداد ریکورد ها با فیلتر ست شده 
        /// بدون احتساب ترمنیت فعال
        /// </summary>
        public int GetEmployeeCountWithNotFilter(ServicePredicateBuilder<SelfEmployee> predicate)
        {
            // Adds the IsCut operand to the caller's predicate in place, so the same builder
            // reused afterwards keeps excluding cut-off employees.
            predicate.AddOperand(SelfEmployee.PropertyName.IsCut, OperatorEnum.NotEqual, true);

            var queryable = FindEmployees(predicate);

            var count = queryable.Count();

            return count;

        }

        /// <summary>
        /// دریافت لیست کارکنان همراه با شماره کم و زیاد وعده های تایید شده بصورت روزانه
        /// جهت استفاده در ابزار بروزرسانی آماده ثبت تعدادوعده ها
        /// </summary>
        public List<SelfEmployeeMealsCount> GetListForMealsCount(ServicePredicateBuilder<SelfEmployee> predicate)
        {
            UtilityComponent.ValidatePredicate(predicate);

            // Narrows the select to the three columns the loop below reads, so other fields of the
            // loaded entities are not filled from this query.
            predicate.SetPropertiesForSelect(SelfEmployee.PropertyName.EmpNo,
                                             SelfEmployee.PropertyName.MaxMealAccept,
                                             SelfEmployee.PropertyName.MinMealAccept);

            // Paging is removed so the list covers every matching employee rather than a single
            // page.
            predicate.RemovePropertiesForPaging();

            predicate.AddOperand(SelfEmployee.PropertyName.IsCut, OperatorEnum.NotEqual, true);

            List<SelfEmployee> selfEmpList = this.FindEmployees(predicate)
                .ToList();

            // An empty or null result returns an empty list, never null, so callers can iterate
            // without a check.
            if (CollectionHelper.IsCollectionNullOrEmpty(selfEmpList))
            {
                return new List<SelfEmployeeMealsCount>();
            }

            // Maps before copying the meal limits, which are then set from the loaded entity one
            // by one.
            List<SelfEmployeeMealsCount> selfEmpMealsCountList = MapToSummaries<SelfEmployeeMealsCount>(selfEmpList);

            foreach (SelfEmployeeMealsCount item in selfEmpMealsCountList)
            {
                // Matches by Emp_No with a linear scan, so n employees cost n² comparisons, and
                // only the first row with a given number is used.
                SelfEmployee selfEmp = selfEmpList
                    .FirstOrDefault(row => row.Emp_No == item.EmpNo);

                // Guards the case where a mapped item has no entity with the same number; its
                // limits then stay at the mapped values.
                if (selfEmp != null)
                {
                    item.SetMaxMealAccept(selfEmp.MaxMealAccept);
                    item.SetMinMealAccept(selfEmp.MinMealAccept);
                }
            }

            return selfEmpMealsCountList;
        }

        /// <summary>
        /// دریافت تعداد لیست کارکنان بصورت روزانه
        /// جهت استفاده در ایجاد نوار مشخصات نمایش تعدادوعده ها بمنظور ایجاد لیست کارکنان
        /// </summary>
        public Int32 GetCountForMealsCount(ServicePredicateBuilder<SelfEmployee> predicate)
        {
            UtilityComponent.ValidatePredicate(predicate);

            // Paging is removed so the count covers every matching row, in line with
            // GetListForMealsCount, which the count is shown alongside.
            predicate.RemovePropertiesForPaging();

            // Like GetListForMealsCount, this count leaves out cut-off employees, so the two
            // results agree even when the caller's predicate includes them.
            predicate.AddOperand(SelfEmployee.PropertyName.IsCut, OperatorEnum.NotEqual, true);

            int count = this.FindEmployees(predicate)
                .Count();
            return count;
        }

        /// <summary>
        /// بروزرسانی مقادیر حداقل و حداقل وعده های روزانه کارکنان
        /// </summary>
        public Boolean BulkSaveForMealsCount(ServicePredicateBuilder<SelfEmployee> predicate, List<KeyValuePair<String, Object>> fieldAndValueForUpdate)
        {
            UtilityComponent.ValidatePredicate(predicate);

            // The IsCut operand is added before the write, so a bulk update never reaches cut-off
            // employees, even with an empty caller filter.
            predicate.AddOperand(SelfEmployee.PropertyName.IsCut, OperatorEnum.NotEqual, true);

            predicate.RemovePropertiesForPaging();

            // Checks the update keys against SelfEmployeeMealsCount before writing, so each bulk
            // save is restricted to the fields of its own DTO type.
            VerifyFieldsForType<SelfEmployeeMealsCount>(fieldAndValueForUpdate);

            Boolean result = this.BulkSave(predicate,
                            fieldAndValueForUpdate,
                            true,
                            true,
                            true,
                            null
                            );
            return result;
        }

        /// <summary>
        /// بروزرسانی مقادیر حداقل و حداقل جداگانه وعده های روزانه کارکنان
        /// </summary>
        public Boolean BulkSaveForMaxMealsDetails(ServicePredicateBuilder<SelfEmployee> predicate, List<KeyValuePair<String, Object>> fieldAndValueForUpdate)
        {
            UtilityComponent.ValidatePredicate(predicate);

            predicate.AddOperand(SelfEmployee.PropertyName.IsCut, OperatorEnum.NotEqual, true);

            predicate.RemovePropertiesForPaging();

            // Checks against SelfEmployeeMaxMealsWithDetails, which gives a different field set
            // from BulkSaveForMealsCount.
            VerifyFieldsForType<SelfEmployeeMaxMealsWithDetails>(fieldAndValueForUpdate);

            Boolean result = this.BulkSave(predicate,
                            fieldAndValueForUpdate,
                            true,
                            true,
                            true,
                            null
                            );
            return result;
        }

        /// <summary>
        /// دریافت لیست کارکنان همراه با حساب های پیش فروش که حساب آنها قبلا فعال شده
        /// جهت استفاده در ابزار بروزرسانی بمنظور بازگانی
        /// </summary>
        public List<SelfEmployeePresaleAccount> GetListForPreSaleAccount(ServicePredicateBuilder<SelfEmployee> predicate)
        {
            UtilityComponent.ValidatePredicate(predicate);

            predicate.AddOperand(SelfEmployee.PropertyName.IsCut, OperatorEnum.NotEqual, true);

            predicate.AddOperand(SelfEmployee.PropertyName.Sys_Employable, OperatorEnum.Equal, true);

            predicate.RemovePropertiesForPaging();

            // Only employees whose pre-purchase account is active are listed; this is combined
            // with AND onto the caller's predicate.
            predicate.And(p => p.Presale == true);

            List<SelfEmployee> selfEmpList = this.FindEmployees(predicate)
                .ToList();

            if (CollectionHelper.IsCollectionNullOrEmpty(selfEmpList))
            {
                return new List<SelfEmployeePresaleAccount>();
            }

            List<SelfEmployeePresaleAccount> selfEmpMealsCountList = MapToSummaries<SelfEmployeePresaleAccount>(selfEmpList);

            foreach (SelfEmployeePresaleAccount item in selfEmpMealsCountList)
            {
                SelfEmployee selfEmp = selfEmpList
                    .FirstOrDefault(row => row.Emp_No == item.EmpNo);

                if (selfEmp != null)
                {
                    // Only PresaleAmount is copied onto the summary; every other field comes from
                    // the mapping.
                    item.SetPresale(selfEmp.PresaleAmount);
                }
            }

            return selfEmpMealsCountList;
        }

        /// <summary>
        /// دریافت تعداد لیست کارکنان بصورت روزانه مربوط به حسابهای پیش فروش
        /// جهت استفاده در ایجاد نوار مشخصات نمایش تعدادوعده ها بمنظور ایجاد لیست کارکنان
        /// </summary>
        public Int32 GetCountForPreSaleAccount(ServicePredicateBuilder<SelfEmployee> predicate)
        {
            UtilityComponent.ValidatePredicate(predicate);

            predicate.RemovePropertiesForPaging();

            // Uses the same three conditions as GetListForPreSaleAccount, in a different order, so
            // the count and the list agree on which rows they cover.
            predicate.AddOperand(SelfEmployee.PropertyName.Sys_Employable, OperatorEnum.Equal, true);

            predicate.And(p => p.Presale==true);

            predicate.AddOperand(SelfEmployee.PropertyName.IsCut, OperatorEnum.NotEqual, true);

            int count = this.FindEmployees(predicate)
                .Count();

            return count;
        }
    }
}
