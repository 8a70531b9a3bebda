/*
 * Sets the same property values on every SelfEmployee record that matches a search predicate, then
 * saves them in one transaction. It first requires a user person key and a sender application
 * type, and checks each sent key twice: against the component's property name list (the translated
 * list when ignoreCase is true) and against the public properties of SelfEmployee. The optional
 * flags add equality conditions on Sys_Active, IsCut and IsMehman to the caller's own builder
 * before QuerySelfEmployeesByBuilder runs it. Each sent value is converted to its property's type
 * and set on every loaded record, ApplyStandardDateTimes gets the list and keys, and all records
 * are saved as modified.
 */
using System;
using System.Collections.Generic;
using Dalnoro.Business.Self.EntityComponent;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.ExternalResouces;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using System.Transactions;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace Dalnoro.Business.Self.ZaltaVelEntityComponent
{
    using DalnoroDefinitions = global::Dalnoro.SharedConcepts.DalnoroDefinitions;

    public partial class ZaltaVelSelfEmployeeComponent : SelfBaseComponent
    {
        /// <param name="predicateBuilder">لیست معیار های جستجو</param>
        /// <param name="properties">فیلد ها و مقادیر جدید برای بروزرسانی</param>
        /// <param name="ignoreCase">صرف نظر کردن از بزرگی و کوچکی حروف</param>
        internal bool UpdateSelfEmployees(ServicePredicateBuilder<SelfEmployee> predicateBuilder
                                                , List<KeyValuePair<string, object>> properties
                                                , bool ignoreCase
                                                , bool? activeSelected = null
                                                , bool? isCutSelected = null
                                                , bool? isMehmanSelected = null)

        {
            //بررسی فرستاده شدن کاربر
            var userGuid = User?.PersonKey;
            // A missing User also ends here, because the null-conditional access yields null.
            if (userGuid == null)
            {
                throw new DalnoroException(OperationResultStatus.PersonNotExist);
            }

            //بررسی فرستاده شدن نوع برنامه
            var systematicName = SenderApplicationType;
            if (systematicName == null)
            {
                throw new DalnoroException(OperationResultStatus.SystematicNameNotExist);
            }

            //بررسی نال بودن اوپریتور پردیکیت
            if (predicateBuilder == null)
            {
                // This check must come before ValidatePredicateBuilderField, which is called on
                // the builder.
                throw new DalnoroException(OperationResultStatus.DataNotExist);
            }

            //بررسی ارسال کد رکورد
            predicateBuilder.ValidatePredicateBuilderField();

            //بررسی ارسال فیلد های آپدیت
            if (properties.IsCollectionNullOrEmpty() )
                return false;
            // Only the keys are compared in the checks below; the values are used only once the
            // records are loaded.
            var propertiesKey = properties.Select(q => q.Key).ToList();
            //بررسی کلید های پارامترهای ارسالی با لیست پروفرتی های وجود داشته در کلاس
            var translatedPropertiesList = ignoreCase ? EmployeeTranslatedPropInfos : EmployeePropInfos;
            // Which list is searched depends on ignoreCase, but the Contains match itself is
            // exact.
            var existingKeys = translatedPropertiesList.Where(q => propertiesKey.Contains(q)).ToList();
            // Any sent key that is missing from the list makes the counts differ. For example,
            // keys {A, B} with only A listed give 1 against 2, and the message names B.
            if (propertiesKey.Count != existingKeys.Count)
            {
                var inwordsdoesnotexist = string.Join(",", propertiesKey.Where(item => !existingKeys.Contains(item)));
                throw new DalnoroException(OperationResultStatus.InvalidFilteringParameters, string.Format(DalnoroDefinitions.InvalidPropertiesMessage, inwordsdoesnotexist));
            }

            //بررسی کلید های پارامترها با پراپرتی های موجود
            var employeePropertyInfoList = typeof(SelfEmployee).GetProperties().Where(q => existingKeys.Contains(q.Name)).ToList();
            // A key can be in the name list and still not be a real property of SelfEmployee; such
            // keys are reported here.
            if (propertiesKey.Count != employeePropertyInfoList.Count)
            {
                var inWordsInvalidProperties = string.Join(",", propertiesKey.Where(item => employeePropertyInfoList.All(q => q.Name != item)));
                throw new DalnoroException(OperationResultStatus.InvalidFilteringParameters, string.Format(DalnoroDefinitions.InvalidPropertiesMessage, inWordsInvalidProperties));
            }
            #region افزودن کردن معیارهای جستجو برای پارامتر هایی که در پراپرتیهای اصلاحات رکورد ارسال میشوند
            // A null flag adds no condition. A set flag ANDs row => row.Sys_Active == flag onto
            // the caller's builder, so the builder keeps this condition after the call.
            if (activeSelected != null)
            {
                var row = Expression.Parameter(typeof(SelfEmployee), "row");
                var sysActiveExp = Expression.Property(row, typeof(SelfEmployee).GetMethod("get_Sys_Active"));
                // The typed lambda needs the getter to return bool, otherwise Expression.Lambda
                // throws.
                var lambdaWord = Expression.Lambda<Func<SelfEmployee, bool>>(sysActiveExp, new[] { row });
                predicateBuilder.And(lambdaWord, OperatorEnum.Equal, activeSelected); 
            }
            if (isCutSelected != null)
            {
                var row = Expression.Parameter(typeof(SelfEmployee), "row");
                var sysActiveExp = Expression.Property(row, typeof(SelfEmployee).GetMethod("get_IsCut"));
                var lambdaWord = Expression.Lambda<Func<SelfEmployee, bool>>(sysActiveExp, new[] { row });
                predicateBuilder.And(lambdaWord, OperatorEnum.Equal, isCutSelected);
            }
            if (isMehmanSelected != null)
            {
                var row = Expression.Parameter(typeof(SelfEmployee), "row");
                var sysActiveExp = Expression.Property(row, typeof(SelfEmployee).GetMethod("get_IsMehman"));
                var lambdaWord = Expression.Lambda<Func<SelfEmployee, bool>>(sysActiveExp, new[] { row });
                predicateBuilder.And(lambdaWord, OperatorEnum.Equal, isMehmanSelected); 
            }


            #endregion

            // The query carries both the caller's criteria and any flag conditions added above.
            var query = QuerySelfEmployeesByBuilder(predicateBuilder);
            // The list is loaded once so every matched record gets the same new values and is
            // saved below.
            var dlist = query.ToList();
            #region update قرار دادن فیلد های بروزرسانی که باید ست شوند
            foreach (var stfield in properties)
            {
                var propInfo = employeePropertyInfoList.FirstOrDefault(q => q.Name == stfield.Key);
                if (propInfo == null)
                    throw new DalnoroException(OperationResultStatus.PropertyUpdateDesignOrServiceHasError, string.Format(DalnoroDefinitions.InvalidPropertiesMessage, stfield.Key));
                var thispropInfo = propInfo;
                foreach (var item in dlist)
                {
                    // For a nullable property the value is converted to the underlying type, and a
                    // null value is stored as null. For example, "5" on an int? property becomes
                    // 5. A null value on a non-nullable value type makes Convert.ChangeType throw.
                    var underlyingType = Nullable.GetUnderlyingType(thispropInfo.PropertyType);
                    thispropInfo.SetValue(item, underlyingType != null && stfield.Value == null ? null : Convert.ChangeType(stfield.Value, underlyingType ?? thispropInfo.PropertyType));
                }
            }

            #endregion
            // This runs after the new values are set and before saving, so whatever it leaves on
            // the records is what gets saved.
            ApplyStandardDateTimes(dlist, propertiesKey);
            // The loaded records, with the new and standardized values and unmasked passwords, are
            // what get saved. They were loaded without tracking, so each is attached as modified.
            using (var tran = new TransactionScope(GetInstance))
            {
                foreach (var item in dlist)
                {
                    _context.Entry(item).State = System.Data.Entity.EntityState.Modified;
                }
                // SaveChanges runs inside the scope, so its writes take part in the transaction.
                _context.SaveChanges();

                // Without Complete, disposing the scope rolls back the saved changes.
                tran.Complete();

            }
            // True is returned even when no record matched; in that case nothing was changed.
            return true;
        }
    }

}
