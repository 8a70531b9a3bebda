/*
 * Serves four views of self-employee records: pre-sale, pay method, IO control and meals valid.
 * Each view has a list method, a count method and a bulk-update method, and all of them follow one
 * pipeline. Every method validates the caller's predicate with UtilityComponent, then hands the
 * same predicate object to several SelfUtilityComponent helpers before it reaches FindEmployees or
 * BulkSave, so any change the helpers make stays on the caller's instance. List methods query, map
 * entities to a view-specific summary type, and copy related data from the entity with the
 * matching Id. Count methods add the select-count helper and count the query, while bulk saves
 * check the update fields against the view's summary type before writing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Business.Self.Dto;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;

namespace Dalnoro.Business.Self.EntityComponent
{
    public partial class SelfEmployeeComponent : SelfBaseComponent
    {
        /// <summary>
        /// Returns pre-sale summaries. Unlike the pay-method and IO-control lists, it also runs the
        /// product-list helper, so the predicate it queries with differs from theirs.
        /// </summary>
        public List<SelfEmployeePresale> GetListForPreSale(ServicePredicateBuilder<SelfEmployee> predicate)
        {
            // Validation runs before any helper, so the helpers and the query only see a predicate
            // that passed the check.
            UtilityComponent.ValidatePredicate<SelfEmployee>(predicate);
            SelfUtilityComponent.SetPredicateForSelfEntitiesBusinessInformation(predicate);
            SelfUtilityComponent.SetPredicateForSelfEntitiesUserProfile(predicate);
            SelfUtilityComponent.SetPredicateForSelfEntitiesProductList(predicate);

            // ToList materializes the result once, so the per-summary lookups below search this
            // in-memory list instead of enumerating FindEmployees again.
            var listFromDb = FindEmployees(predicate).ToList();
            // A null or empty result gives a new empty list rather than null, so callers can
            // iterate without a check.
            if (CollectionHelper.IsCollectionNullOrEmpty(listFromDb)) return new List<SelfEmployeePresale>();

            // MapToSummaries builds the SelfEmployeePresale items from the entities, and the loop
            // below then fills in the user profile.
            var res = MapToSummaries<SelfEmployeePresale>(listFromDb);

            foreach (var item in res)
            {
                // This is a linear search by Id: 3 summaries over 3 entities take up to 9
                // comparisons, and the cost grows as the product of the two counts. If no entity
                // has the summary's Id, the summary keeps whatever the mapping gave it.
                var tmp = listFromDb.FirstOrDefault(c => c.Id == item.Id);
                if (tmp != null)
                {
                    item.SelfUserProfileDto = tmp.SelfUserProfile.ToSelfUserProfileDto();
                }
            }

            return res;
        }

        /// <summary>
        /// Applies the same helper calls as GetListForPreSale plus the select-count helper, so the
        /// count covers the same filtering as the list.
        /// </summary>
        public int GetCountForPreSale(ServicePredicateBuilder<SelfEmployee> predicate)
        {
            UtilityComponent.ValidatePredicate<SelfEmployee>(predicate);
            SelfUtilityComponent.SetPredicateForSelfEntitiesBusinessInformation(predicate);
            SelfUtilityComponent.SetPredicateForSelfEntitiesUserProfile(predicate);
            SelfUtilityComponent.SetPredicateForSelfEntitiesProductList(predicate);
            SelfUtilityComponent.SetPredicateForSelectCount(predicate);

            // Count runs directly on the FindEmployees result, with no materializing or mapping.
            return FindEmployees(predicate).Count();
        }

        /// <summary>
        /// Applies the same helpers as the pre-sale list, with select-count called first here
        /// rather than last. It then writes the given field values through base.BulkSave for the
        /// records the predicate selects.
        /// </summary>
        public bool BulkSaveForPreSale(ServicePredicateBuilder<SelfEmployee> predicate, List<KeyValuePair<string, object>> fieldAndValueForUpdate)
        {
            UtilityComponent.ValidatePredicate<SelfEmployee>(predicate);
            SelfUtilityComponent.SetPredicateForSelectCount(predicate);
            SelfUtilityComponent.SetPredicateForSelfEntitiesBusinessInformation(predicate);
            SelfUtilityComponent.SetPredicateForSelfEntitiesUserProfile(predicate);
            SelfUtilityComponent.SetPredicateForSelfEntitiesProductList(predicate);
            // The update fields are checked against SelfEmployeePresale, the pre-sale summary
            // type, before base.BulkSave is reached.
            VerifyFieldsForType<SelfEmployeePresale>(fieldAndValueForUpdate);

            // Last-modified updating is switched on by CheckFieldForLastModifiedExistence, given
            // the field list and the name "LastModifiedDateTime". The result of base.BulkSave is
            // returned unchanged.
            return base.BulkSave(predicate, fieldAndValueForUpdate, isUpdateLastModified: CheckFieldForLastModifiedExistence(fieldAndValueForUpdate, "LastModifiedDateTime"));
        }


        /// <summary>
        /// Pay-method list: only the business-information and user-profile helpers are applied.
        /// Each summary gets the entity's Sheba data instead of a user profile.
        /// </summary>
        public List<SelfEmployeePayMethod> GetListForPayMethod(ServicePredicateBuilder<SelfEmployee> predicate)
        {
            UtilityComponent.ValidatePredicate<SelfEmployee>(predicate);
            SelfUtilityComponent.SetPredicateForSelfEntitiesBusinessInformation(predicate);
            SelfUtilityComponent.SetPredicateForSelfEntitiesUserProfile(predicate);

            var listFromDb = FindEmployees(predicate).ToList();
            if (CollectionHelper.IsCollectionNullOrEmpty(listFromDb)) return new List<SelfEmployeePayMethod>();

            var res = MapToSummaries<SelfEmployeePayMethod>(listFromDb);

            foreach (var item in res)
            {
                var tmp = listFromDb.FirstOrDefault(c => c.Id == item.Id);
                if (tmp != null)
                {
                    // Only SelfEmployeeSheba is copied here; the summary's other values come from
                    // MapToSummaries.
                    item.SelfEmployeeSheba = tmp.SelfEmployeeSheba.ToSelfEmployeeShebaDto();
                }
            }

            return res;
        }

        /// <summary>
        /// Counts over the same helpers as GetListForPayMethod, plus select-count.
        /// </summary>
        public int GetCountForPayMethod(ServicePredicateBuilder<SelfEmployee> predicate)
        {
            UtilityComponent.ValidatePredicate<SelfEmployee>(predicate);
            SelfUtilityComponent.SetPredicateForSelfEntitiesBusinessInformation(predicate);
            SelfUtilityComponent.SetPredicateForSelfEntitiesUserProfile(predicate);
            SelfUtilityComponent.SetPredicateForSelectCount(predicate);

            return FindEmployees(predicate).Count();
        }

        /// <summary>
        /// Follows the same pattern as BulkSaveForPreSale but without the product-list helper, and
        /// checks the fields against SelfEmployeePayMethod.
        /// </summary>
        public bool BulkSaveForPayMethod(ServicePredicateBuilder<SelfEmployee> predicate, List<KeyValuePair<string, object>> fieldAndValueForUpdate)
        {
            UtilityComponent.ValidatePredicate<SelfEmployee>(predicate);
            SelfUtilityComponent.SetPredicateForSelectCount(predicate);
            SelfUtilityComponent.SetPredicateForSelfEntitiesBusinessInformation(predicate);
            SelfUtilityComponent.SetPredicateForSelfEntitiesUserProfile(predicate);
            VerifyFieldsForType<SelfEmployeePayMethod>(fieldAndValueForUpdate);

            return base.BulkSave(predicate, fieldAndValueForUpdate, isUpdateLastModified: CheckFieldForLastModifiedExistence(fieldAndValueForUpdate, "LastModifiedDateTime"));
        }


        /// <summary>
        /// IO-control list: applies the same helpers as the pay-method list, but each summary
        /// receives the user profile, as in the pre-sale list.
        /// </summary>
        public List<SelfEmployeeIoControl> GetListForIoControl(ServicePredicateBuilder<SelfEmployee> predicate)
        {
            UtilityComponent.ValidatePredicate<SelfEmployee>(predicate);
            SelfUtilityComponent.SetPredicateForSelfEntitiesBusinessInformation(predicate);
            SelfUtilityComponent.SetPredicateForSelfEntitiesUserProfile(predicate);

            var listFromDb = FindEmployees(predicate).ToList();
            if (CollectionHelper.IsCollectionNullOrEmpty(listFromDb)) return new List<SelfEmployeeIoControl>();

            var res = MapToSummaries<SelfEmployeeIoControl>(listFromDb);

            foreach (var item in res)
            {
                var tmp = listFromDb.FirstOrDefault(c => c.Id == item.Id);
                if (tmp != null)
                {
                    item.SelfUserProfileDto = tmp.SelfUserProfile.ToSelfUserProfileDto();
                }
            }

            return res;
        }

        /// <summary>
        /// Counts over the same helpers as GetListForIoControl, plus select-count.
        /// </summary>
        public int GetCountForIoControl(ServicePredicateBuilder<SelfEmployee> predicate)
        {
            UtilityComponent.ValidatePredicate<SelfEmployee>(predicate);
            SelfUtilityComponent.SetPredicateForSelfEntitiesBusinessInformation(predicate);
            SelfUtilityComponent.SetPredicateForSelfEntitiesUserProfile(predicate);
            SelfUtilityComponent.SetPredicateForSelectCount(predicate);

            return FindEmployees(predicate).Count();
        }

        /// <summary>
        /// Checks the fields against SelfEmployeeIoControl; otherwise it matches
        /// BulkSaveForPayMethod call for call.
        /// </summary>
        public bool BulkSaveForIoControl(ServicePredicateBuilder<SelfEmployee> predicate, List<KeyValuePair<string, object>> fieldAndValueForUpdate)
        {
            UtilityComponent.ValidatePredicate<SelfEmployee>(predicate);
            SelfUtilityComponent.SetPredicateForSelectCount(predicate);
            SelfUtilityComponent.SetPredicateForSelfEntitiesBusinessInformation(predicate);
            SelfUtilityComponent.SetPredicateForSelfEntitiesUserProfile(predicate);
            VerifyFieldsForType<SelfEmployeeIoControl>(fieldAndValueForUpdate);

            return base.BulkSave(predicate, fieldAndValueForUpdate, isUpdateLastModified: CheckFieldForLastModifiedExistence(fieldAndValueForUpdate, "LastModifiedDateTime"));
        }


        /// <summary>
        /// Meals-valid list: applies the same helpers as the pay-method list. Each summary gets
        /// eight values copied from the entity's SelfSignatureDigital.
        /// </summary>
        public List<SelfEmployeeMealsValid> GetListForMealsValid(ServicePredicateBuilder<SelfEmployee> predicate)
        {
            UtilityComponent.ValidatePredicate<SelfEmployee>(predicate);
            SelfUtilityComponent.SetPredicateForSelfEntitiesBusinessInformation(predicate);
            SelfUtilityComponent.SetPredicateForSelfEntitiesUserProfile(predicate);

            var listFromDb = FindEmployees(predicate).ToList();
            if (CollectionHelper.IsCollectionNullOrEmpty(listFromDb)) return new List<SelfEmployeeMealsValid>();

            var res = MapToSummaries<SelfEmployeeMealsValid>(listFromDb);

            foreach (var item in res)
            {
                var tmp = listFromDb.FirstOrDefault(c => c.Id == item.Id);
                if (tmp != null)
                {
                    // Every value is read through tmp.SelfSignatureDigital, so that reference must
                    // be non-null for a matched entity, or the first read throws
                    // NullReferenceException. The eight fields are copied one by one rather than
                    // through a DTO conversion.
                    item.SelfSignatureDigitalJsondata = tmp.SelfSignatureDigital.SelfSignatureDigitalJsondata;
                    item.SelfSignatureExpirationEndDate = tmp.SelfSignatureDigital.SelfSignatureExpirationEndDate;
                    item.SelfSignatureExpirationStartDate = tmp.SelfSignatureDigital.SelfSignatureExpirationStartDate;
                    item.SelfSignatureIsExpired = tmp.SelfSignatureDigital.SelfSignatureIsExpired;
                    item.SelfSignatureDigitalStatus = tmp.SelfSignatureDigital.SelfSignatureDigitalStatus;
                    item.SelfSignatureFullSigned = tmp.SelfSignatureDigital.SelfSignatureFullSigned;
                    item.SelfSignatureDigitalFullsigyear = tmp.SelfSignatureDigital.SelfSignatureDigitalFullsigyear;
                    item.SelfSignatureDigitalFullsigmonth = tmp.SelfSignatureDigital.SelfSignatureDigitalFullsigmonth;
                }
            }

            return res;
        }

        /// <summary>
        /// Counts over the same helpers as GetListForMealsValid, plus select-count.
        /// </summary>
        public int GetCountForMealsValid(ServicePredicateBuilder<SelfEmployee> predicate)
        {
            UtilityComponent.ValidatePredicate<SelfEmployee>(predicate);
            SelfUtilityComponent.SetPredicateForSelfEntitiesBusinessInformation(predicate);
            SelfUtilityComponent.SetPredicateForSelfEntitiesUserProfile(predicate);
            SelfUtilityComponent.SetPredicateForSelectCount(predicate);

            return FindEmployees(predicate).Count();
        }

        /// <summary>
        /// Checks the fields against SelfEmployeeMealsValid before the bulk write. Its helper calls
        /// match those of the pay-method and IO-control saves.
        /// </summary>
        public bool BulkSaveForMealsValid(ServicePredicateBuilder<SelfEmployee> predicate, List<KeyValuePair<string, object>> fieldAndValueForUpdate)
        {
            UtilityComponent.ValidatePredicate<SelfEmployee>(predicate);
            SelfUtilityComponent.SetPredicateForSelectCount(predicate);
            SelfUtilityComponent.SetPredicateForSelfEntitiesBusinessInformation(predicate);
            SelfUtilityComponent.SetPredicateForSelfEntitiesUserProfile(predicate);
            VerifyFieldsForType<SelfEmployeeMealsValid>(fieldAndValueForUpdate);

            return base.BulkSave(predicate, fieldAndValueForUpdate, isUpdateLastModified: CheckFieldForLastModifiedExistence(fieldAndValueForUpdate, "LastModifiedDateTime"));
        }
    }
}
