/*
 * Reads, counts and bulk-updates self employee rows for the meals count, max meals, presale
 * account, presale and pay method views. Each list or count method validates the caller's
 * ServicePredicateBuilder and then applies shared extension steps for projection, ordering and
 * paging to that builder before QuerySelfEmployeesByBuilder runs it. List methods map the rows to
 * a view DTO with MapToSummaries and then copy view-specific fields from the row with the same
 * Emp_No. Bulk saves check the update fields against the view DTO type and pass the built
 * predicate to UpdateSelfEmployees with excludeDelete set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Business.Self.Dto;
using Dalnoro.Business.Self.EntityComponent;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using LinqKit;

namespace Dalnoro.Business.Self.ZaltaVelEntityComponent
{
    public partial class ZaltaVelSelfEmployeeComponent : SelfBaseComponent
    {
        /// <summary>
        /// Returns just the Emp_No of each row the builder matches. It does not call
        /// ValidatePredicate or add any projection or paging steps, and no match gives an empty
        /// list.
        /// </summary>
        public List<int> GetEmployeeNumberWithNotFilter(ServicePredicateBuilder<SelfEmployee> predicate)
        {
            var query = QuerySelfEmployeesByBuilder(predicate).Select(row => row.Emp_No);
            return query.ToList();
        }


        /// <summary>
        /// Counts the rows matched by the builder as it was passed in, with no validation and no
        /// view-specific steps added.
        /// </summary>
        public int GetEmployeeCountWithNotFilter(ServicePredicateBuilder<SelfEmployee> predicate)
        {
            GetPredicateOrNew(predicate);
            return QuerySelfEmployeesByBuilder(predicate).Count();
        }

        /// <summary>
        /// Builds the meals count view by validating the caller's builder, adding the meals count
        /// projection, ordering and paging, and running the query once. ToList materializes the
        /// rows so they can be searched again below.
        /// </summary>
        public List<SelfEmployeeMealsCount> GetListForMealsCount(ServicePredicateBuilder<SelfEmployee> predicate)
        {

            UtilityComponent.ValidatePredicate(predicate);
            predicate.SelfEmployeeProjectionOnMealsCount();
            predicate.SelfEmployeeOrderAndPagination();
            var selfEmployeeList = QuerySelfEmployeesByBuilder(predicate).ToList();
            // When nothing matches, a new empty list is returned, so callers never get null from
            // this method.
            if (CollectionHelper.IsCollectionNullOrEmpty(selfEmployeeList))
            {
                return new List<SelfEmployeeMealsCount>();
            }
            // MapToSummaries gives one summary per row. The fields set in the loop below are
            // copied from the source row afterwards.
            var result = SelfEmployeeComponent.MapToSummaries<SelfEmployeeMealsCount>(selfEmployeeList);
            // add more data
            foreach (var item in result)
            {
                // Each summary is matched to its source row by a linear search on Emp_No, not by
                // position. If two rows share an Emp_No, for example 5 and 5, both summaries get
                // the values of the first row with 5.
                var selfData = selfEmployeeList.FirstOrDefault(row => row.Emp_No == item.EmpNo);
                if (selfData != null)
                {
                    item.Final(selfData.Final);
                    item.Haveheadcount(selfData.HaveHeadCount);
                    item.Ouyapay(selfData.OUyaPay);
                    item.Personalpercentdiscount(selfData.PersonalPercentDiscount);
                }
            }
            // end add
            return result;
        }

        /// <summary>
        /// Applies the same validation and builder steps as GetListForMealsCount, so the count is
        /// built from the same conditions as that list.
        /// </summary>
        public int GetCountForMealsCount(ServicePredicateBuilder<SelfEmployee> predicate)
        {
            UtilityComponent.ValidatePredicate(predicate);
            predicate.SelfEmployeeProjectionOnMealsCount();
            predicate.SelfEmployeeOrderAndPagination();
            GetPredicateOrNew(predicate);
            return QuerySelfEmployeesByBuilder(predicate).Count();
        }

        /// <summary>
        /// Unlike the list methods, this calls GetPredicateOrNew before the projection steps, and
        /// its result replaces the parameter. The steps below are therefore applied to the builder
        /// it returns.
        /// </summary>
        public bool BulkSaveForMealsCount(ServicePredicateBuilder<SelfEmployee> predicate, List<KeyValuePair<string, object>> fieldAndValueForUpdate)
        {
            UtilityComponent.ValidatePredicate(predicate);
            predicate = GetPredicateOrNew(predicate);
            predicate.SelfEmployeeProjectionOnMealsCount();
            predicate.SelfEmployeeOrderAndPagination();
            // Checks the field names and values in fieldAndValueForUpdate against the
            // SelfEmployeeMealsCount type before UpdateSelfEmployees runs.
            SelfEmployeeComponent.VerifyFieldsForType<SelfEmployeeMealsCount>(fieldAndValueForUpdate);
            // Every bulk save in this class passes excludeDelete: true, and the boolean result of
            // UpdateSelfEmployees is returned unchanged.
            return UpdateSelfEmployees(predicate, fieldAndValueForUpdate, excludeDelete: true);
        }

        /// <summary>
        /// Rows are chosen with the same steps as for meals count, but the allowed update fields
        /// are checked against SelfEmployeeMaxMealsWithDetails.
        /// </summary>
        public bool BulkSaveForMaxMealsDetails(ServicePredicateBuilder<SelfEmployee> predicate, List<KeyValuePair<string, object>> fieldAndValueForUpdate)
        {
            UtilityComponent.ValidatePredicate(predicate);
            predicate = GetPredicateOrNew(predicate);
            predicate.SelfEmployeeProjectionOnMealsCount();
            predicate.SelfEmployeeOrderAndPagination();
            SelfEmployeeComponent.VerifyFieldsForType<SelfEmployeeMaxMealsWithDetails>(fieldAndValueForUpdate);
            return UpdateSelfEmployees(predicate, fieldAndValueForUpdate, excludeDelete: true);
        }

        /// <summary>
        /// Adds the presale projection after the meals count steps and keeps only rows with Presale
        /// equal to true, a condition GetListForPreSale does not add.
        /// </summary>
        public List<SelfEmployeePresaleAccount> GetListForPreSaleAccount(ServicePredicateBuilder<SelfEmployee> predicate)
        {
            UtilityComponent.ValidatePredicate(predicate);
            predicate.SelfEmployeeProjectionOnMealsCount();
            predicate.SelfEmployeeOrderAndPagination();
            predicate.SelfEmployeeProjectionOnPreSale();
            predicate.And<SelfEmployee>(row => row.Presale == true);
            var selfEmployeeList = QuerySelfEmployeesByBuilder(predicate).ToList();
            if (CollectionHelper.IsCollectionNullOrEmpty(selfEmployeeList))
            {
                return new List<SelfEmployeePresaleAccount>();
            }
            var result = SelfEmployeeComponent.MapToSummaries<SelfEmployeePresaleAccount>(selfEmployeeList);
            // add more data
            foreach (var item in result)
            {
                // Only ZeroInventory is copied in, and a summary with no row of the same Emp_No
                // keeps its mapped values.
                var selfData = selfEmployeeList.FirstOrDefault(row => row.Emp_No == item.EmpNo);
                if (selfData != null)
                {
                    item.ZeroInventory(selfData.ZeroInventory);
                }
            }
            // end add
            return result;
        }

        /// <summary>
        /// Repeats the presale account steps, including the Presale == true condition, so the count
        /// is built from the same conditions as GetListForPreSaleAccount.
        /// </summary>
        public int GetCountForPreSaleAccount(ServicePredicateBuilder<SelfEmployee> predicate)
        {
            UtilityComponent.ValidatePredicate(predicate);
            predicate.SelfEmployeeProjectionOnMealsCount();
            predicate.SelfEmployeeOrderAndPagination();
            predicate.SelfEmployeeProjectionOnPreSale();
            predicate.And<SelfEmployee>(row => row.Presale == true);
            predicate = GetPredicateOrNew(predicate);
            return QuerySelfEmployeesByBuilder(predicate).Count();
        }



        /// <summary>
        /// Reads every row the builder matches under the presale projection, without the Presale ==
        /// true condition used by the account view.
        /// </summary>
        public List<SelfEmployeePresale> GetListForPreSale(ServicePredicateBuilder<SelfEmployee> predicate)
        {
            UtilityComponent.ValidatePredicate(predicate);
            predicate.SelfEmployeeProjectionOnMealsCount();
            predicate.SelfEmployeeOrderAndPagination();
            predicate.SelfEmployeeProjectionOnPreSale();
            var selfEmployeeList = QuerySelfEmployeesByBuilder(predicate).ToList();
            if (CollectionHelper.IsCollectionNullOrEmpty(selfEmployeeList))
            {
                return new List<SelfEmployeePresale>();
            }
            var result = SelfEmployeeComponent.MapToSummaries<SelfEmployeePresale>(selfEmployeeList);
            // add more data
            foreach (var item in result)
            {
                var selfData = selfEmployeeList.FirstOrDefault(row => row.Emp_No == item.EmpNo);
                if (selfData != null)
                {
                    // SaleBy is not set by mapping, so it is copied here from the row with the
                    // same Emp_No.
                    item.SaleBy(selfData.SaleBy);
                }
            }
            // end add
            return result;
        }

        /// <summary>
        /// Uses the same steps as GetListForPreSale, so the count covers the rows that list reads.
        /// </summary>
        public int GetCountForPreSale(ServicePredicateBuilder<SelfEmployee> predicate)
        {
            UtilityComponent.ValidatePredicate(predicate);
            predicate.SelfEmployeeProjectionOnMealsCount();
            predicate.SelfEmployeeOrderAndPagination();
            predicate.SelfEmployeeProjectionOnPreSale();
            GetPredicateOrNew(predicate);
            return QuerySelfEmployeesByBuilder(predicate).Count();
        }

        /// <summary>
        /// Bulk update for the presale view, with fields checked against SelfEmployeePresale and
        /// the presale projection added. No Presale == true condition is added, so the rows updated
        /// follow the caller's builder.
        /// </summary>
        public bool BulkSaveForPreSale(ServicePredicateBuilder<SelfEmployee> predicate, List<KeyValuePair<string, object>> fieldAndValueForUpdate)
        {
            UtilityComponent.ValidatePredicate(predicate);
            predicate = GetPredicateOrNew(predicate);
            predicate.SelfEmployeeProjectionOnMealsCount();
            predicate.SelfEmployeeOrderAndPagination();
            predicate.SelfEmployeeProjectionOnPreSale();
            SelfEmployeeComponent.VerifyFieldsForType<SelfEmployeePresale>(fieldAndValueForUpdate);
            return UpdateSelfEmployees(predicate, fieldAndValueForUpdate, excludeDelete: true);
        }
        /// <summary>
        /// The pay method view reuses the meals count projection and paging. After mapping, only
        /// DiscountCalculation is filled in from the matching row.
        /// </summary>
        public List<SelfEmployeePayMethod> GetListForPayMethod(ServicePredicateBuilder<SelfEmployee> predicate)
        {
            UtilityComponent.ValidatePredicate(predicate);
            predicate.SelfEmployeeProjectionOnMealsCount();
            predicate.SelfEmployeeOrderAndPagination();
            var selfEmployeeList = QuerySelfEmployeesByBuilder(predicate).ToList();
            if (CollectionHelper.IsCollectionNullOrEmpty(selfEmployeeList))
            {
                return new List<SelfEmployeePayMethod>();
            }
            var result = SelfEmployeeComponent.MapToSummaries<SelfEmployeePayMethod>(selfEmployeeList);
            foreach (var item in result)
            {
                var selfData = selfEmployeeList.FirstOrDefault(row => row.Emp_No == item.EmpNo);
                if (selfData != null)
                {
                    item.Discountcalculation(selfData.DiscountCalculation);
                }
            }
            return result;
        }

        /// <summary>
        /// Counts with the same validation and builder steps as GetListForPayMethod.
        /// </summary>
        public int GetCountForPayMethod(ServicePredicateBuilder<SelfEmployee> predicate)
        {
            UtilityComponent.ValidatePredicate(predicate);
            predicate.SelfEmployeeProjectionOnMealsCount();
            predicate.SelfEmployeeOrderAndPagination();
            GetPredicateOrNew(predicate);
            return QuerySelfEmployeesByBuilder(predicate).Count();
        }
    }
}
