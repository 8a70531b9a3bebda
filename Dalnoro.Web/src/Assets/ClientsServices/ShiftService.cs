/*
 * Wraps the resource-information service client for shift data in the web layer. It lists shifts
 * and their summaries, counts them, loads single shifts by number, saves, deletes and renumbers
 * shifts, and fetches a timesheet Excel export. Most methods build a ServicePredicateBuilder
 * filter, pass it to the client, and sometimes map the DTOs to web models through the injected
 * AutoMapper instance. Methods with a try/catch hand any exception to the inherited TranslateFault
 * and then return null, 0 or false. ShiftDeleteAsync, ShiftGetNextShiftNumberAsync and
 * ShiftChangeNumberAsync have no catch, so their failures reach the caller. Saving also records a
 * user activity entry after the service call returns.
 */
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Common.Predicate;
using Dalnoro.ServiceProxy.ResourceInformationService;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Models;
using Dalnoro.Web.Properties;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using AutoMapper;

namespace Dalnoro.Web.Assets.ClientsServices
{
    /// <summary>
    /// Every catch block in this class calls TranslateFault from BaseService before it returns its
    /// fallback value, so callers see a null, 0 or false result rather than the exception.
    /// </summary>
    public class ShiftService : BaseService
    {
        /// <summary>
        /// Used only by the three summary-list methods and GetShiftModelCompletelyByNumberAsync;
        /// every other method returns service DTOs unmapped.
        /// </summary>
        private readonly IMapper _mapper;
        /// <summary>
        /// Every remote call in this class goes through this client; the class adds filters,
        /// mapping and fault handling around it.
        /// </summary>
        private readonly ResourceInformationServiceClient _resourceInformationServiceClient;
        /// <summary>
        /// Used only by SaveShiftAsync, to log whether a shift was added or edited.
        /// </summary>
        private readonly UserActivityService _userActivityService;
        public ShiftService(IMapper mapper, ResourceInformationServiceClient resourceInformationServiceClient,
            UserActivityService userActivityService)
        {
            _mapper = mapper;
            _resourceInformationServiceClient = resourceInformationServiceClient;
            _userActivityService = userActivityService;
        }


        /// <summary>
        /// Uses an always-true criteria, so the service is asked for the summary of every shift.
        /// The DTO list is then mapped to models. On failure it returns null, so callers must tell
        /// null apart from an empty list.
        /// </summary>
        public List<ShiftSummaryInformationModel> GetAllShiftsSummaryInformations()
        {
            try
            {
                ServicePredicateBuilder<DtoShift> shiftPredicate = new ServicePredicateBuilder<DtoShift>
                {
                    Criteria = Criteria<DtoShift>.True()

                };


                var dtoResult =
                    _resourceInformationServiceClient.ShiftSummaryInformationGetList(shiftPredicate);


                return _mapper.Map<List<DtoShiftSummaryInformation>, List<ShiftSummaryInformationModel>>(dtoResult);
            }
            catch (Exception exception)
            {
                TranslateFault(exception);

                return null;
            }

        }
        /// <summary>
        /// Async twin of GetAllShiftsSummaryInformations, with the same unfiltered criteria and the
        /// same null result on failure.
        /// </summary>
        public async Task<List<ShiftSummaryInformationModel>> GetAllShiftsSummaryInformationsAsync()
        {
            try
            {
                ServicePredicateBuilder<DtoShift> shiftPredicate = new ServicePredicateBuilder<DtoShift>
                {
                    Criteria = Criteria<DtoShift>.True()

                };


                var dtoResult =
                    await _resourceInformationServiceClient.ShiftSummaryInformationGetListAsync(shiftPredicate);


                return _mapper.Map<List<DtoShiftSummaryInformation>, List<ShiftSummaryInformationModel>>(dtoResult);
            }
            catch (Exception exception)
            {
                TranslateFault(exception);

                return null;
            }

        }
        /// <summary>
        /// The criteria itself is unfiltered; the narrowing comes only from SectionNumbers, which
        /// goes to the client as a separate argument. What an empty section list returns is up to
        /// the service.
        /// </summary>
        public async Task<List<ShiftSummaryInformationModel>> ShiftSummaryInformationGetListForSectionAsync(List<int> SectionNumbers)
        {
            try
            {
                ServicePredicateBuilder<DtoShift> shiftPredicate = new ServicePredicateBuilder<DtoShift>
                {
                    Criteria = Criteria<DtoShift>.True()

                };


                var dtoResult =
                    await _resourceInformationServiceClient.ShiftSummaryInformationGetListForSectionAsync(shiftPredicate,SectionNumbers);


                return _mapper.Map<List<DtoShiftSummaryInformation>, List<ShiftSummaryInformationModel>>(dtoResult);
            }
            catch (Exception exception)
            {
                TranslateFault(exception);

                return null;
            }
        }

        /// <summary>
        /// Passes the caller's predicate through unchanged and returns raw DTOs without mapping;
        /// returns null on failure.
        /// </summary>
        public List<DtoShift> ShiftGetList(ServicePredicateBuilder<DtoShift> servicePredicateBuilder)
        {
            try
            {
                return _resourceInformationServiceClient.ShiftGetList(servicePredicateBuilder);
            }
            catch (Exception exception)
            {
                TranslateFault(exception);

                return null;
            }

        }



        /// <summary>
        /// Awaitable despite the missing Async suffix, because it calls the client's async summary
        /// method. Returns unmapped DTO summaries, or null on failure.
        /// </summary>
        public async Task<List<DtoShiftSummaryInformation>> ShiftSummaryInformationGetList(ServicePredicateBuilder<DtoShift> servicePredicateBuilder)
        {
            try
            {
                return await _resourceInformationServiceClient.ShiftSummaryInformationGetListAsync(servicePredicateBuilder);
            }
            catch (Exception exception)
            {
                TranslateFault(exception);

                return null;
            }
        }
        public async Task<DtoShift> SaveShiftAsync(DtoShift dtoShift, bool isEdit, int menuCode)
        {
            // Starts as null so that a failure in the add or edit call makes the method return
            // null.
            DtoShift dtoShiftRes = null;
            try
            {
                // isEdit picks the service operation: true calls ShiftEditAsync, and false calls
                // ShiftAddAsync.
                if (isEdit == true)
                {
                   dtoShiftRes = await _resourceInformationServiceClient.ShiftEditAsync(dtoShift);
                }
                
                else
                {
                    dtoShiftRes = await _resourceInformationServiceClient.ShiftAddAsync(dtoShift);  
                }
                    
                ////Save User Activity Action...
                DtoUserActivity dtoUserActivity = new DtoUserActivity()
                {
                    ActionType = isEdit == true? (int)ActionTypeEnumeration.Edit : (int)ActionTypeEnumeration.New,
                    EntityType = (int)EntityTypeEnumeration.Shift,
                    EntityId = dtoShift.Shift_No,
                    MenuCode = menuCode

                   
                };

                // Runs only after the add or edit call returns without throwing, so a failed save
                // logs no activity. EntityId comes from the input dtoShift, not from the returned
                // one. If this logging call throws, dtoShiftRes already holds the saved shift and
                // is still returned after TranslateFault.
                await _userActivityService.SaveAsync(dtoUserActivity);
            }
            catch (Exception exception)
            {
                TranslateFault(exception);
            }

            return dtoShiftRes;
        }

        /// <summary>
        /// Loads one shift by number with its ShiftParts and ShiftRestParts navigation properties
        /// and maps it to a ShiftModel. It then fills the range-slider data for both part lists.
        /// Returns null both when no shift matches and when any step throws.
        /// </summary>
        public async Task<ShiftModel> GetShiftModelCompletelyByNumberAsync(int shiftNumber)
        {
            try
            {
                ServicePredicateBuilder<DtoShift> shiftPredicate = new ServicePredicateBuilder<DtoShift>();
                // And adds an equality test on Shift_No to the builder's starting criteria; the
                // matching is done by the service.
                shiftPredicate.Criteria = shiftPredicate.Criteria.And(q => q.Shift_No, OperatorEnum.Equal, shiftNumber);
                // Asks the service to load both part collections, which the range-slider helpers
                // below read.
                shiftPredicate.IncludedNavigationPropertiesExpression = new List<System.Linq.Expressions.Expression<Func<DtoShift, object>>>()
                {
                    q => q.ShiftParts, q => q.ShiftRestParts
                };
                var dtoResult = await _resourceInformationServiceClient.ShiftGetListAsync(shiftPredicate);
                // Only the first match is used; FirstOrDefault yields null on an empty list.
                var dtoShiftResult = dtoResult.FirstOrDefault();

                if (dtoShiftResult == null) return null;

                var shift = _mapper.Map<DtoShift, ShiftModel>(dtoShiftResult);
                // A shift with null ShiftParts gets an empty list and returns at once. In that
                // case neither slider helper runs, including the one for rest parts.
                if (shift.ShiftParts == null)
                {
                    shift.ShiftParts = new List<ShiftPartModel>();
                    return shift;
                }
                // Both helpers change the shift in place, parts first and rest parts second,
                // before the same object is returned.
                await RangeSliderHelper.FillShiftPartsRangeSliderModel(shift);
                await RangeSliderHelper.FillShiftRestPartsRangeSliderModel(shift);
                return shift;
            }
            catch (Exception exception)
            {
                TranslateFault(exception);

                return null;
            }
        }

        /// <summary>
        /// گرفتن شیفت کامل با استفاده از شماره شیفت
        /// </summary>
        /// <param name="shiftNumber">شماره شیفت</param>
        /// <returns>آبجکت شیفت</returns>
        public async Task<DtoShift> GetShiftCompletelyByNumberAsync(int shiftNumber)
        {
            try
            {
                // Builds the same filter and includes as GetShiftModelCompletelyByNumberAsync, but
                // returns the DTO as it stands: no mapping and no range-slider fill.
                ServicePredicateBuilder<DtoShift> shiftPredicate = new ServicePredicateBuilder<DtoShift>();
                shiftPredicate.Criteria = shiftPredicate.Criteria.And(q => q.Shift_No, OperatorEnum.Equal, shiftNumber);
                shiftPredicate.IncludedNavigationPropertiesExpression = new List<System.Linq.Expressions.Expression<Func<DtoShift, object>>>()
                {
                    q => q.ShiftParts, q => q.ShiftRestParts
                };
                var dtoResult = await _resourceInformationServiceClient.ShiftGetListAsync(shiftPredicate);
                // Null when no shift has this number; the same null is returned on failure.
                var dtoShiftResult = dtoResult.FirstOrDefault();

                return dtoShiftResult;
            }
            catch (Exception exception)
            {
                TranslateFault(exception);

                return null;
            }
        }
        public async Task<DtoShiftSummaryInformation> GetShiftSummaryInformationByNumberAsync(int shiftNumber)
        {
            try
            {
                // Queries the summary endpoint rather than the full shift list. It takes the first
                // summary whose Shift_No equals shiftNumber, or null.
                ServicePredicateBuilder<DtoShift> shiftPredicate = new ServicePredicateBuilder<DtoShift>();


                shiftPredicate.Criteria = shiftPredicate.Criteria.And(q => q.Shift_No, OperatorEnum.Equal, shiftNumber);
                // Only ShiftParts is requested here; ShiftRestParts is not included, unlike the
                // two full-shift loaders.
                shiftPredicate.IncludedNavigationPropertiesExpression = new List<System.Linq.Expressions.Expression<Func<DtoShift, object>>>()
                {
                q => q.ShiftParts
                };

                var dtoResult = await _resourceInformationServiceClient.ShiftSummaryInformationGetListAsync(shiftPredicate);
                var dtoSummaryInformationResult = dtoResult.FirstOrDefault();

                return dtoSummaryInformationResult;
            }
            catch (Exception exception)
            {
                TranslateFault(exception);

                return null;
            }
        }
        /// <summary>
        /// دریافت اطلاعات مختصری از لیستی از شیفت ها بر پایه لیستی از شماره شیفت ها
        /// </summary>
        /// <param name="shiftNumbers">لیست شماره شفت ها</param>
        /// <returns>اطلاعات مختصر شیفت</returns>
        public async Task<List<DtoShiftSummaryInformation>> GetShiftsByNumbersAsync(List<int> shiftNumbers)
        {
            try
            {
                ServicePredicateBuilder<DtoShift> shiftPredicate = new ServicePredicateBuilder<DtoShift>();
                // OperatorEnum.In matches any shift whose Shift_No is in the list, for example [1,
                // 3] returns the summaries for shifts 1 and 3 if they exist. The order of results
                // is set by the service.
                shiftPredicate.Criteria = shiftPredicate.Criteria.And(q => q.Shift_No, OperatorEnum.In, shiftNumbers);

                var dtoResult = await _resourceInformationServiceClient.ShiftSummaryInformationGetListAsync(shiftPredicate);

                return dtoResult;
            }
            catch (Exception exception)
            {
                TranslateFault(exception);

                return null;
            }
        }
        /// <summary>
        /// دریافت اطلاعات مختصری از لیستی از شیفت ها بر پایه لیستی از شماره شیفت ها
        /// </summary>
        /// <param name="shiftNumbers">لیست شماره شفت ها</param>
        /// <returns>اطلاعات مختصر شیفت</returns>
        public List<DtoShiftSummaryInformation> GetShiftsByNumbers(List<int> shiftNumbers)
        {
            try
            {
                // Synchronous twin of GetShiftsByNumbersAsync with the same In filter; returns
                // null on failure.
                ServicePredicateBuilder<DtoShift> shiftPredicate = new ServicePredicateBuilder<DtoShift>();
                shiftPredicate.Criteria = shiftPredicate.Criteria.And(q => q.Shift_No, OperatorEnum.In, shiftNumbers);

                var dtoResult = _resourceInformationServiceClient.ShiftSummaryInformationGetList(shiftPredicate);

                return dtoResult;
            }
            catch (Exception exception)
            {
                TranslateFault(exception);

                return null;
            }
        }

        /// <summary>
        /// دریافت تعداد  شیفت ها بر اساس فیلتر 
        /// </summary>
        /// <param name="servicePredicateBuilder">فیلتر موجودیت</param>
        /// <returns>تعداد  شیفت ها</returns>
        public async Task<int> ShiftGetCountAsync(ServicePredicateBuilder<DtoShift> servicePredicateBuilder)
        {
            try
            {
                // Returns 0 on failure, which looks the same as a filter that matches no shifts.
                return await _resourceInformationServiceClient.ShiftGetCountAsync(servicePredicateBuilder);
            }
            catch (Exception exception)
            {
                TranslateFault(exception);

                return 0;
            }
        }

        /// <summary>
        /// Synchronous twin of ShiftGetCountAsync; a failure also returns 0.
        /// </summary>
        public int ShiftGetCount(ServicePredicateBuilder<DtoShift> servicePredicateBuilder)
        {
            try
            {
                return _resourceInformationServiceClient.ShiftGetCount(servicePredicateBuilder);
            }
            catch (Exception exception)
            {
                TranslateFault(exception);

                return 0;
            }
        }
        /// <summary>
        /// پاک کردن شیفت
        /// </summary>
        /// <param name="shiftNumber">شماره شفت</param>
        public async Task ShiftDeleteAsync(short shiftNumber)
        {
            // Has no try/catch, so client exceptions reach the caller. A dependency result with
            // IsOperationSuccefull false becomes an Exception with the ShiftCannotDelete resource
            // message, so callers must handle both kinds of failure.
            DtoShiftDependancy dtoShiftDependancy = await _resourceInformationServiceClient.ShiftDeleteAsync(shiftNumber);
            if (!dtoShiftDependancy.IsOperationSuccefull) throw new Exception(Resources.ShiftCannotDelete);
        }


        /// <summary>
        /// بررسی وجود شماره شیفت
        /// </summary>
        /// <param name="shiftNumber">شماره شفت</param>
        /// <returns>نتیجه</returns>
        public async Task<bool> ShiftCheckIdExistentAsync(short shiftNumber)
        {
            try
            {
                // Returns false on failure, which looks the same as a number that does not exist.
                return await _resourceInformationServiceClient.ShiftCheckIdExistentAsync(shiftNumber);
            }
            catch (Exception exception)
            {
                TranslateFault(exception);

                return false;
            }
        }

        /// <summary>
        /// دریافت شماره شیفت بعدی
        /// </summary>
        /// <returns>شماره شیفت بعدی</returns>
        public async Task<short> ShiftGetNextShiftNumberAsync()
        {
            // Has no try/catch, so a service failure reaches the caller instead of being
            // translated.
            return await _resourceInformationServiceClient.ShiftGetNextShiftNumberAsync();
        }


        public List<short> ShiftGetListForShiftNumber(ServicePredicateBuilder<DtoShift> servicePredicateBuilder)

        {
            try
            {
                // Returns only the shift numbers that match the predicate, not full DTOs; returns
                // null on failure.
                return _resourceInformationServiceClient.ShiftGetListForShiftNumber(servicePredicateBuilder);
            }
            catch (Exception exception)
            {
                TranslateFault(exception);

                return null;
            }
        }

        /// <summary>
        /// تابع دریافت تمام شیفت های هفته
        /// </summary>
        public List<DtoHpShift> GetAllHpShifts()
        {
            try
            {
                // Requests every HpShift with no navigation properties, sorted by Id, and only
                // page 1 of 40 items. With 45 rows, for instance, the rows after the 40th by Id
                // are not part of the requested page.
                var shiftPredicate = new ServicePredicateBuilder<DtoHpShift>
                {
                    Criteria = Criteria<DtoHpShift>.True(),
                    IncludedNavigationProperties = new List<string>(),
                    SortCondition = SortCondition<DtoHpShift>.OrderBy(q => q.Id),
                    PaginationData = new PaginationData { ItemsPerPage = 40, PageNumber = 1 }
                };
                var dtoResult = _resourceInformationServiceClient.HpShiftGetList(shiftPredicate);

                return dtoResult;
            }
            catch (Exception exception)
            {
                TranslateFault(exception);
                return null;
            }

        }

        /// <summary>
        /// تغییر شماره شیفت
        /// </summary>
        public async Task ShiftChangeNumberAsync(short oldShiftNumber, short newShiftNumber, bool deactiveShift)
        {
            // Has no try/catch, so failures reach the caller. deactiveShift is passed through
            // unchanged, and its effect is decided by the service.
            await _resourceInformationServiceClient.ShiftChangeNumberAsync(oldShiftNumber, newShiftNumber, deactiveShift);
        }
        /// <summary>
        /// دریافت فایل اکسل شیفت های پرسنل
        /// </summary>
        public async Task<byte[]> GetTimeSheetExcel(ServicePredicateBuilder<DtoEmployee> predicate, DateTime startDate, DateTime endDate,
            DtoDataOrganizerConfiguration config, DtoCalculationSummaryStatusExcelInfo excelInfo)
        {
            try
            {
                // Passes every argument through unchanged and returns the file bytes the service
                // produces; returns null on failure.
                return await _resourceInformationServiceClient.GetTimeSheetExcelAsync(predicate, startDate, endDate, config, excelInfo);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return null;
            }
        }
        
    }
}
