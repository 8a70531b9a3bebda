/*
 * Searches, counts and adds shift records for the current user through a shift repository obtained
 * in the constructor. Each search overload that also takes a section number checks whether that
 * section is shared. If it is, the caller's filter is narrowed to the section's shifts before the
 * request goes to the single-argument overload, whose result is returned. Adding a shift first
 * recalculates its parts, applies defaults and runs the validations. Only then are the shift and
 * its log record written in one transaction, and its status code is registered after that.
 */
using Dalnoro.Business.Shared.Components;
using Dalnoro.Common;
using Dalnoro.Data.Repositories;
using Dalnoro.Data.Shared;
using Dalnoro.SharedConcepts;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.ServiceModel;
using System.Transactions;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.SharedConcepts.FilterDefinition;
using ServiceShared;
using Dalnoro.Business.Dalnoro.SearchParameters;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared.ServiceLayerShared;
namespace Dalnoro.Business.Dalnoro.EntityComponents
{
      public partial class NewShiftComponent:NewBaseComponent
      {
            /// <summary>
            /// Obtained once from the dalnoro repository factory and used by the count and add
            /// paths.
            /// </summary>
            private readonly IShiftRepository shiftRepository;
            public NewShiftComponent(IDalnoroRepositoryFactory dalnoroRepositoryFactory, ISharedRepositoryFactory sharedRepositoryFactory, SharedParameters currentCallSharedParameter)
                  : base(dalnoroRepositoryFactory, sharedRepositoryFactory, currentCallSharedParameter)
            {
                  shiftRepository = dalnoroRepositoryFactory.GetShiftRepository();
            }
            public List<NewShift> SearchInCurrentUserShift(ShiftSearchInformation param)
            {
                  return SearchInCurrentUserShift(NormalizeSearchInformation(param));
            }
            /// <summary>
            /// این متد جستجوولی را  فقط روی شیف های  موجود در انبار کاربر جاری اجرا میکند
            /// </summary>
            /// <param name="sectionNumber">شماره انبار جاری در کار ورود/خروج</param>
            public List<NewShift> SearchInCurrentUserShift(ShiftSearchInformation param, int sectionNumber)
            {
                  // A new section component is built on each call from this component's factories
                  // and the current call parameters.
                  var dalnoroSectionComponent = new NewDalnoroSectionComponent(DalnoroRepoFactory, SharedRepoFactory, currentCallSharedParameter);
                  var currentSection = dalnoroSectionComponent.GetCacheData(new List<int> { sectionNumber });
                  // First needs the cache to return at least one entry for sectionNumber. For a
                  // section that is not shared, param is passed on unchanged.
                  if (currentSection.First().IsSharedSection)
                  {
                        // Distinct stops a shift number that the section lists more than once from
                        // appearing twice in the filter.
                        List<short> shiftNumbersForCurrentSectionType = dalnoroSectionComponent.GetSectionShifts(sectionNumber).Select(q => q.ShiftNumber).Distinct().ToList();
                        // A shared section with no shifts returns an empty list without running
                        // the search.
                        if (CollectionHelper.IsCollectionNullOrEmpty(shiftNumbersForCurrentSectionType))
                        {
                              return new List<NewShift>();
                        }
                        // Any missing level is created so the filter can be written. The caller's
                        // own param object is changed in place, so afterwards its ShiftNumbers
                        // hold the narrowed list rather than what was passed in.
                        if (param == null)
                              param = new ShiftSearchInformation();
                        if (param.PagingData == null)
                              param.PagingData = new PagingData<ShiftFilter, ShiftSortEnumeration>();
                        if (param.PagingData.Filter == null)
                              param.PagingData.Filter = new ShiftFilter();
                        // A caller filter can only narrow the section's shifts, never widen them.
                        // Example: caller asks for 1, 2, 5 and the section has 2, 5, 7, so 2 and 5
                        // are searched. If the caller's numbers share none with the section, the
                        // filter becomes an empty list and an empty result is returned.
                        param.PagingData.Filter.ShiftNumbers = CollectionHelper.IsCollectionNullOrEmpty(param.PagingData.Filter.ShiftNumbers) ? shiftNumbersForCurrentSectionType : param.PagingData.Filter.ShiftNumbers.Intersect(shiftNumbersForCurrentSectionType).ToList();
                        if (CollectionHelper.IsCollectionNullOrEmpty(param.PagingData.Filter.ShiftNumbers))
                              return new List<NewShift>();
                  }
                  // Both the narrowed request and the unchanged one for a non-shared section go
                  // through the overload without a section number.
                  return SearchInCurrentUserShift(param);
            }

            public List<NewShiftSummaryInfo> SearchInCurrentUserShiftSummaryInfo(ShiftSearchInformation param)
            {
                  return SearchInCurrentUserShiftSummaryInfo(NormalizeSearchInformation(param));
            }
            /// <summary>
            /// این متد جستجوولی را  فقط روی شیف های  موجود در انبار کاربر جاری اجرا میکند
            /// </summary>
            /// <param name="sectionNumber">شماره انبار جاری در کار ورود/خروج</param>
            public List<NewShiftSummaryInfo> SearchInCurrentUserShiftSummaryInfo(ShiftSearchInformation param, int sectionNumber)
            {
                  var dalnoroSectionComponent = new NewDalnoroSectionComponent(DalnoroRepoFactory, SharedRepoFactory, currentCallSharedParameter);
                  var currentSection = dalnoroSectionComponent.GetCacheData(new List<int> { sectionNumber });
                  // Applies the same shared-section narrowing as the NewShift overload, but
                  // returns summary records.
                  if (currentSection.First().IsSharedSection)
                  {
                        List<short> shiftNumbersForCurrentSectionType = dalnoroSectionComponent.GetSectionShifts(sectionNumber).Select(q => q.ShiftNumber).Distinct().ToList();
                        if (CollectionHelper.IsCollectionNullOrEmpty(shiftNumbersForCurrentSectionType))
                        {
                              return new List<NewShiftSummaryInfo>();
                        }
                        if (param == null)
                              param = new ShiftSearchInformation();
                        if (param.PagingData == null)
                              param.PagingData = new PagingData<ShiftFilter, ShiftSortEnumeration>();
                        if (param.PagingData.Filter == null)
                              param.PagingData.Filter = new ShiftFilter();
                        param.PagingData.Filter.ShiftNumbers = CollectionHelper.IsCollectionNullOrEmpty(param.PagingData.Filter.ShiftNumbers) ? shiftNumbersForCurrentSectionType : param.PagingData.Filter.ShiftNumbers.Intersect(shiftNumbersForCurrentSectionType).ToList();
                        if (CollectionHelper.IsCollectionNullOrEmpty(param.PagingData.Filter.ShiftNumbers))
                              return new List<NewShiftSummaryInfo>();
                  }
                  return SearchInCurrentUserShiftSummaryInfo(param);
            }
            public int SearchInCurrentUserShiftCount(PagingData<ShiftFilter, ShiftSortEnumeration> searchInfo)
            {
                  // A null searchInfo skips the sort step and goes straight to
                  // NormalizePagingData. Otherwise ShiftNumber is passed as the sort value before
                  // counting.
                  if (searchInfo != null)
                        searchInfo.ExecuteSortFitering((int)ShiftSortEnumeration.ShiftNumber);
                  return shiftRepository.GetShiftCount(NormalizePagingData(searchInfo));
            }
            public List<short> SearchInCurrentUserShiftNumber(PagingData<ShiftFilter, ShiftSortEnumeration> searchInfo)
            {
                  ShiftSearchInformation searchInformation = new ShiftSearchInformation();
                  searchInformation.PagingData = searchInfo;
                  // No section number is given here, so no section narrowing applies. The numbers
                  // follow the summary search's paging and order and are not deduplicated.
                  var result = SearchInCurrentUserShiftSummaryInfo(searchInformation);
                  return result.Select(q => q.ShiftNumber).ToList();
            }
            public NewShift AddShift(NewShift entity)
            {
                  // Null is rejected before any recalculation or defaulting touches the entity.
                  if (entity == null)
                        throw new InputParameterValidationException(OperationResultStatus.NotAllowNullValue);
                  // Parts are recalculated and defaults applied before the validators run, so the
                  // checks see the values that will actually be stored.
                  RecalculateShiftParts(entity);
                  ApplyShiftDefaults(entity);
                  ValidateNewShift(entity);
                  ValidateNoDuplicateShift(entity);
                  ValidateShiftParts(entity);
                  ValidateRestParts(entity);
                  ValidateOverTimes(entity);
                  var logShiftRepository = DalnoroRepositoryFactory.GetLogShiftRepository();
                  // The shift row and its insert log record commit together. Without Complete,
                  // disposing the scope rolls both back. MaximumTimeout removes the default time
                  // limit for the transaction.
                  using (var scope = new TransactionScope(TransactionScopeOption.Required, TransactionManager.MaximumTimeout))
                  {
                        shiftRepository.Add(entity);
                        logShiftRepository.AddRecord(entity.GetEntityCode(), currentCallSharedParameter, ChangeTypesForLog.Insert);
                        scope.Complete();
                  }
                  try
                  {
                        // Registration runs after the commit. If it throws, the shift stays stored
                        // while the caller receives a DalnoroBusinessLogicException carrying the
                        // entity code and the original exception text.
                        RegisterStatusCode(entity.GetEntityCode());
                  }
                  catch (Exception ex)
                  {
                        LogManagemnet.ExceptionHeandling(GenerateExceptiomParameter.GetInformationlevelParamter());
                        throw (new DalnoroBusinessLogicException(OperationResultStatus.ErrorOperationFailure,
                            string.Format(GenerateExceptiomShortString.SolrIndexingOperation, "NewShift", ex.ToString(), entity.GetEntityCode())));
                  }
                  // Returns the same instance that was passed in, with the recalculated parts and
                  // defaults applied.
                  return entity;
            }
      }
}
