/*
 * Provides the HpShift part of NewShiftComponent: searching, counting and looking up HpShift
 * records, plus a static helper that prepares a NewShift's flags and dates. Search and count pass
 * their paging request to the search methods created from ShiftCache, and predicate lookups go to
 * HpShiftCache. GetHpShift builds a one-code filter and reuses SearchInHpShift, so it is subject
 * to the same page-size guard.
 */
#region using directives
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.ServiceShared.Dto;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Business.Shared.Components;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.ServiceShared.Dto;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.Business.Shared.Cache;
using ServiceShared.ServiceLayerShared;
#endregion

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewShiftComponent : NewBaseComponent
    {
        #region helpers

        /// <summary>
        /// Turns each numeric flag into a boolean property, where any nonzero value becomes true (2
        /// gives true, 0 gives false). It then writes the standard date-time values into the
        /// original fields using the standard date-time format of the Iran culture information.
        /// </summary>
        private static void ApplyShiftDefaults(NewShift serviceShiftInformation)
        {
            serviceShiftInformation.SetPropertyValue(SharedConcepts.DalnoroDefinitions.CommonProperties.IsEqualToHoliday, serviceShiftInformation.IsEqualToHoliday != 0);
            serviceShiftInformation.SetPropertyValue(SharedConcepts.DalnoroDefinitions.CommonProperties.IsEqualToHolidayEve, serviceShiftInformation.IsEqualToHolidayEve != 0);
            serviceShiftInformation.SetPropertyValue(SharedConcepts.DalnoroDefinitions.CommonProperties.IsDayIdAbsent, serviceShiftInformation.IsDayIdAbsent != 0);
            serviceShiftInformation.SetPropertyValue(SharedConcepts.DalnoroDefinitions.CommonProperties.IsDayIdHoliday, serviceShiftInformation.IsDayIdHoliday != 0);
            serviceShiftInformation.SetPropertyValue(SharedConcepts.DalnoroDefinitions.CommonProperties.IsDayIdHolidayEve, serviceShiftInformation.IsDayIdHolidayEve != 0);

            serviceShiftInformation.WriteStandardDateTimeToOriginalFieldsWithException(DalnoroCultureInformationStructures.IranDalnoroCultureInformation.StandardDateTimeFormat);
           }

        private static void ValidateShift(NewShift serviceShiftInformation)
        {
        }

        #endregion

        #region search

        public List<NewHpShift> SearchInHpShift(PagingData<HpShiftFilter, HpShiftSortEnumeration> searchInfo)
        {
            // Any request that sets a page size is rejected, so this search returns unpaged
            // results. A null request passes the guard and goes straight to the cache search.
            if (searchInfo != null && searchInfo.SelectedPageSize != null)
                throw new InputParameterValidationException(OperationResultStatus.SearchWithHpShiftPagingErrorText);

            return ShiftCache.CreateSearchMethods().SearchInHpShift(searchInfo);
        }

        public int SearchInHpShiftCount(PagingData<HpShiftFilter, HpShiftSortEnumeration> searchInfo)
        {
            // Clears the page size so the count covers every match and not one page. This changes
            // the caller's own PagingData object.
            if (searchInfo != null)
                searchInfo.SelectedPageSize = null;

            return ShiftCache.CreateSearchMethods().SearchInHpShiftCount(searchInfo);
        }
        #endregion

        #region Helper Methods

        /// <summary>
        /// گرفتن لیست همه شیفت ها که شرایط انتخاب شده را داشته باشند
        /// </summary>
        /// <param name="expressionPredicate"></param>
        /// <returns></returns>
        internal List<HpShiftCache> FindHpShiftCaches(Expression<Func<HpShiftCache, bool>> expressionPredicate)
        {
            // ToList runs the cache query at once, so later changes to the cache do not alter the
            // returned list.
            return HpShiftCache.CreateSearchMethods().SearchInHpShiftCache(expressionPredicate).ToList();
        }

        /// <summary>
        /// گرفتن یک آیتم از جدول شیفت هفتگی براساس شناسه 
        /// </summary>
        /// <returns></returns>
        internal NewHpShift GetHpShift(int shiftId)
        {
            var filter = new PagingData<HpShiftFilter, HpShiftSortEnumeration>()
            {
                Filter = new HpShiftFilter()
                {
                    ShiftCodes = new List<int>() { shiftId }
                }
            };

            // The filter sets no page size, so it passes the search guard. SingleOrDefault returns
            // null when no shift has this code and throws when more than one does.
            return SearchInHpShift(filter).SingleOrDefault();
        }
        #endregion
    }
}
