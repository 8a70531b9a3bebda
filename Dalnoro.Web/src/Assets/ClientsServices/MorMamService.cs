using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dalnoro.Common.Predicate;
using Dalnoro.ServiceProxy.ResourceInformationService;
using Dalnoro.SharedConcepts.Dto;
using MD.PersianDateTime;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.Common;
using Dalnoro.Web.Properties;

namespace Dalnoro.Web.Assets.ClientsServices
{
    /// <summary>
    /// Thin client for leave and mission records. Every method forwards to the resource information
    /// service and passes any exception to TranslateFault. Methods that return a value then give
    /// default (null or 0), so callers must treat null or 0 as a possible failure and not only as
    /// "nothing found".
    /// </summary>
    public partial class MorMamService : BaseService
    {
        #region Fields
        private readonly ResourceInformationServiceClient _resourceInformationServiceClient;
        private readonly UserActivityService _userActivityService;
        #endregion

        #region "Constructor"

        public MorMamService(ResourceInformationServiceClient resourceInformationServiceClient, UserActivityService userActivityService)
        {
            _resourceInformationServiceClient = resourceInformationServiceClient;
            _userActivityService = userActivityService;
        }
        #endregion
        
        #region "Method"

        /// <summary>
        /// This method asynchronously add list of <see cref="List{DtoMor_Mam}"/> to the database
        /// </summary>
        /// <param name="dtoMorMams">the desired list of <see cref="List{DtoMor_Mam}"/> to add</param>
        /// <returns><see cref="DtoMorMamSaveResult"/></returns>
        public async Task<DtoMorMamSaveResult> MorMamAddListAsync(List<DtoMor_Mam> dtoMorMams)
        {
            try
            {
                return await _resourceInformationServiceClient.MorMamAddListAsync(dtoMorMams);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                // Reached only when TranslateFault returns without throwing. The caller gets null
                // and cannot tell a failure from an empty result.
                return default;
            }
        }

        /// <summary>
        /// This method saves <see cref="DtoMor_Mam"/> asynchronously
        /// </summary>
        /// <param name="dtoMorMam"><see cref="DtoMor_Mam"/></param>
        /// <param name="menuCode"><see cref="int"/></param>
        /// <returns><see cref="Task"/></returns>
        public async Task MorMamSaveAsync(DtoMor_Mam dtoMorMam, int menuCode)
        {
            try
            {
                // The activity record is written only after the save completes. If the save
                // throws, no activity is recorded.
                await _resourceInformationServiceClient.MorMamSaveAsync(dtoMorMam);

                #region Record User Activity

                var dtoActivity = new DtoUserActivity()
                {
                    ActionType = (int)ActionTypeEnumeration.New,
                    EntityType = (int)EntityTypeEnumeration.MorMam,
                    EntityId = dtoMorMam.Emp_No,
                    MenuCode = menuCode
                };
                // If recording the activity fails, the entry is already saved. The exception still
                // goes to TranslateFault, so a caller may see a failure for a save that took
                // effect.
                await _userActivityService.SaveAsync(dtoActivity);

                #endregion

            }
            catch (Exception ex)
            {
                TranslateFault(ex);
            }
        }

        /// <summary>
        /// This method deletes <see cref="Mor_Mam"/> asynchronously
        /// </summary>
        /// <param name="id"><see cref="Mor_Mam"/>Id</param>
        /// <returns><see cref="Task"/></returns>
        public async Task MorMamDeleteAsync(long id)
        {
            try
            {
                await _resourceInformationServiceClient.MorMamDeleteAsync(id);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
            }
        }

        /// <summary>
        /// Saves employee esteh information
        /// </summary>
        /// <param name="dtoEmployeeEstehSaves"></param>
        public async Task EmployeeSaveForEstehSaveAsync(List<DtoEmployeeEstehSave> dtoEmployeeEstehSaves)
        {
            try
            {
                await _resourceInformationServiceClient.EmployeeSaveForEstehSaveMainAsync(dtoEmployeeEstehSaves);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
            }
        }


        /// <summary>
        /// this method makes kardex zero
        /// </summary>
        /// <param name="servicePredicateBuilder"></param>
        /// <param name="persianDateTime"></param>
        /// <param name="minTime"></param>
        /// <param name="maxTime"></param>
        public async Task MorMamMakeKardexZeroAsync(ServicePredicateBuilder<DtoEmployee> servicePredicateBuilder, PersianDateTime persianDateTime, int? minTime, int? maxTime)
        {
            try
            {
                // The Persian date is converted to a Gregorian DateTime before it crosses the
                // service boundary. minTime and maxTime are passed through unchanged, nulls
                // included.
                await _resourceInformationServiceClient.MorMamMakeKardexZeroAsync(servicePredicateBuilder, persianDateTime.ToDateTime(), minTime, maxTime);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
            }
        }

        /// <summary>
        /// This method retrieves <see cref="Mor_Mam"/> based on it's Id
        /// </summary>
        /// <param name="id"><see cref="Mor_Mam"/>Id</param>
        /// <returns><see cref="Mor_Mam"/></returns>
        public async Task<DtoMor_Mam> MorMamGetByIdAsync(long id)
        {
            try
            {
                //Build Predicate
                var servicePredicateBuilder = new ServicePredicateBuilder<DtoMor_Mam>();
                // Looks the entry up by RefNumber through a list query. If several rows match,
                // only the first is returned; if none match, the result is null.
                servicePredicateBuilder.Criteria = Criteria<DtoMor_Mam>.True().And(q => q.RefNumber, OperatorEnum.Equal, id);
                var result = await _resourceInformationServiceClient.MorMamGetListAsync(servicePredicateBuilder);
                // Throws when the service returns a null list. The catch block then reports it as
                // a fault and returns null.
                return result.FirstOrDefault();
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return default;
            }
        }

        /// <summary>
        /// This method gets list of <see cref="DtoMor_Mam"/> for daily mor mam
        /// </summary>
        /// <param name="servicePredicateBuilder"><see cref="ServicePredicateBuilder{DtoMor_Mam}"/></param>
        /// <returns><see cref="List{DtoMor_Mam}"/></returns>
        public async Task<List<DtoMor_Mam>> MorMamGetListForDailyMorMamAsync(ServicePredicateBuilder<DtoMor_Mam> servicePredicateBuilder)
        {
            try
            {
                return await _resourceInformationServiceClient.MorMamGetListForDailyMorMamAsync(servicePredicateBuilder);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return default;
            }
        }



        /// <summary>
        /// This method asynchronously saves list of <see cref="Mor_Mam"/> with manual Increaments and decreaments
        /// </summary>
        /// <param name="servicePredicateBuilder"> <see cref="ServicePredicateBuilder{DtoEmployee}"/> </param>
        /// <param name="submitDate"><see cref="DateTime"/></param>
        /// <param name="time">Time of manual mor Mam</param>
        /// <param name="babat">Description of manual mormam</param>
        /// <param name="saveMorMamForExpiredContractEmployees">that indicate expired employees should save morMam or not</param>
        /// <param name="morMamsSaveTypeEnumeration"> <see cref="MorMamsSaveTypeEnumeration"/> </param>
        public async Task MorMamBulkSaveForManulIncreamentAsync(ServicePredicateBuilder<DtoEmployee> servicePredicateBuilder, DateTime submitDate, int time, string babat, bool saveMorMamForExpiredContractEmployees, MorMamsSaveTypeEnumeration morMamsSaveTypeEnumeration)
        {
            try
            {
                // The service takes time before submitDate, and the type before the
                // expired-contract flag. This is a different order from this method's own
                // parameters, so check it when changing either signature.
                await _resourceInformationServiceClient.MorMamBulkSaveManualIncreamentAndDecreamentAsync(servicePredicateBuilder, time, submitDate, babat, morMamsSaveTypeEnumeration, saveMorMamForExpiredContractEmployees);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
            }
        }

        /// <summary>
        /// this service save manual increament inc manually
        /// </summary>
        /// <param name="dtoMorMamAddManualIncreament"><see cref="DtoMorMamAddManualIncreament"/></param>
        /// <returns><see cref="int"/></returns>
        public async Task<int> MorMamAddManualIncreament(DtoMorMamAddManualIncreament dtoMorMamAddManualIncreament)
        {
            try
            {
                // On failure the result is 0, which cannot be told apart from a real result of 0.
                return await _resourceInformationServiceClient.MorMamAddManualIncreamentAsync(dtoMorMamAddManualIncreament);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return default;
            }
        }

        /// <summary>
        /// This method gets count of <see cref="Mor_Mam"/> which don't have <see cref="DailyMorMam"/> 
        /// </summary>
        /// <param name="servicePredicateBuilder"><see cref="ServicePredicateBuilder{DtoMor_Mam}"/></param>
        /// <returns><see cref="int"/></returns>
        public async Task<int> MorMamGetCountForDailyMorMamAsync(ServicePredicateBuilder<DtoMor_Mam> servicePredicateBuilder)
        {
            try
            {
                // A count of 0 may mean the call failed rather than that no entries exist.
                return await _resourceInformationServiceClient.MorMamGetCountForDailyMorMamAsync(servicePredicateBuilder);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return default;
            }
        }




        /// <summary>
        /// This method asynchronously saves mazad mor <see cref="Mor_Mam"/> for employees
        /// </summary>
        /// <param name="servicePredicateBuilder"><see cref="ServicePredicateBuilder{DtoEmployee}"/></param>
        public async Task MorMamSaveMazadMorAsync(ServicePredicateBuilder<DtoEmployee> servicePredicateBuilder)
        {
            try
            {
                await _resourceInformationServiceClient.MorMamSaveMazadMorAsync(servicePredicateBuilder);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
            }
        }

        /// <summary>
        /// This method returns equivalent daily work time in hh:mm format based on mor mam time and hours
        /// </summary>
        /// <param name="empno">empno</param>
        /// <param name="cardTypeEnum"><see cref="CardNumberEnumeration"/></param>
        /// <param name="startDate">start persian date as number</param>
        /// <param name="endDate">end persian date as number</param>
        /// <returns><see cref="string"/></returns>
        public async Task<string> MorMamEquivalentDailyTimeAsync(int empno, CardNumberEnumeration cardTypeEnum, int startDate, int endDate)
        {
            try
            {
                // The start and end dates arrive as Persian dates packed into integers. A value
                // that cannot be parsed throws here, and the catch block turns that into an empty
                // string.
                var startPersianDate = PersianDateTime.Parse(startDate);
                var endPersianDate = PersianDateTime.Parse(endDate);
                var dailyTime = await _resourceInformationServiceClient.MorMamCalculateDailyTimeAsync(empno, cardTypeEnum, startPersianDate.ToDateTime(), endPersianDate.ToDateTime());
                // A daily time of zero or less means no time equivalent is shown, so the text is
                // just the day count. For example, "5 Day" instead of "5 Day Equivalent 1:30".
                if (dailyTime <= 0)
                {
                    var days = startPersianDate.GetDayCountBetweenTwoPersianDates(endPersianDate);
                    // The day count comes from the two Persian dates and not from the service, so
                    // it is shown even when the service reports no time.
                    return $"{days} {Resources.Day}".ToCurrentCultureNumber();
                }
                else
                {
                    // The daily time is in minutes. For example, 90 minutes becomes a duration of
                    // 1 hour 30 minutes and is formatted without leading zeroes.
                    var dailyTimeString = DalnoroDateAndTimeMethods.ConvertTimeDurationToString(
                        DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(dailyTime)).RemoveRedundantLeftZeroes();
                    var days = startPersianDate.GetDayCountBetweenTwoPersianDates(endPersianDate);
                    return $"{days} {Resources.Day} {Resources.Equivalent} {dailyTimeString}".ToCurrentCultureNumber();
                }
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                // Returns an empty string rather than null on failure, so callers that write the
                // text out directly still get a string.
                return "";
            }
        }


        /// <summary>
        /// this method delete moramam by incTypeEnum
        /// </summary>
        /// <param name="dateTime"></param>
        /// <param name="incTypeEnumeration"></param>
        /// <returns></returns>
        public async Task<int> MorMamBulkDeleteByIncTypeAsync(DateTime dateTime, IncTypeEnumeration incTypeEnumeration)
        {
            try
            {
                // Returns the number of deleted rows from the service, or 0 on failure.
                return await _resourceInformationServiceClient.MorMamBulkDeleteByIncTypeAsync(dateTime, incTypeEnumeration);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return default;
            }
        }

        /// <summary>
        /// this method save morMams
        /// </summary>
        /// <param name="servicePredicateBuilder"></param>
        /// <param name="startDateTime"></param>
        /// <param name="endDateTime"></param>
        /// <param name="cardNumber"></param>
        /// <param name="checkAttendance"></param>
        /// <returns></returns>
        public async Task<DtoMorMamSaveResult> MorMamSaveBulkAsync(ServicePredicateBuilder<DtoEmployee> servicePredicateBuilder,
            DateTime startDateTime, DateTime endDateTime, CardNumberEnumeration cardNumber, bool checkAttendance)
        {
            try
            {
                // checkAttendance is passed through unchanged. The result is null on failure.
                return await _resourceInformationServiceClient.MorMamAddBulkWithPredicateAsync(servicePredicateBuilder, startDateTime, endDateTime, cardNumber, checkAttendance);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return default;
            }
        }


        /// <summary>
        /// this method delete morMams
        /// </summary>
        /// <param name="servicePredicateBuilder"></param>
        /// <param name="startDateTime"></param>
        /// <param name="endDateTime"></param>
        /// <param name="cardNumber"></param>
        /// <returns></returns>
        public async Task<DtoMorMamDeleteInIntervalResult> MorMamDeleteBulkAsync(ServicePredicateBuilder<DtoEmployee> servicePredicateBuilder,
            DateTime startDateTime, DateTime endDateTime, CardNumberEnumeration cardNumber)
        {
            try
            {
                // The final true is always passed, so callers of this method cannot change that
                // option.
                return await _resourceInformationServiceClient.MorMamDeleteInIntervalAsync(servicePredicateBuilder, startDateTime, endDateTime, cardNumber, true);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return default;
            }
        }
        #endregion
    }
}
