/*
 * Forwards attendance, daily-troubleshooting and data-file requests from the web layer to the
 * resource-information and Karkard service clients. Each method makes one remote call inside
 * try/catch and hands any exception to the inherited TranslateFault. If that returns, the method
 * returns null or 0. Month-based queries first turn a Persian year and month into a start/end
 * range, using the start day from the cached parameter file. Data-file lists come back as DTOs and
 * are mapped to web models with AutoMapper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using Dalnoro.Common.Predicate;
using Dalnoro.ServiceProxy;
using Dalnoro.ServiceProxy.ResourceInformationService;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.Web.Models;
using MD.PersianDateTime;

namespace Dalnoro.Web.Assets.ClientsServices
{
    public partial class DataFileService : BaseService
    {
        /// <summary>
        /// AutoMapper instance used only to turn DtoDataFile lists into DataFileModel lists.
        /// </summary>
        private readonly IMapper _mapper;

        private readonly ResourceInformationServiceClient _resourceInformationServiceClient;
        private readonly Dalnoro.ServiceProxy.KarkardServiceReference.KarkardServiceClient _karkardServiceClient;

        /// <summary>
        /// All three dependencies are stored unchanged; the service keeps no other state between
        /// calls.
        /// </summary>
        public DataFileService(IMapper mapper, ResourceInformationServiceClient resourceInformationServiceClient, Dalnoro.ServiceProxy.KarkardServiceReference.KarkardServiceClient karkardServiceClient)
        {
            _mapper = mapper;
            _resourceInformationServiceClient = resourceInformationServiceClient;
            _karkardServiceClient = karkardServiceClient;
        }

        public async Task<List<DtoAttendanceInformation>> DataFileSaveAttendanceAsync(List<DtoAttendanceInformation> dtoAttendanceInformations)
        {
            try
            {
                // Passes the list straight through and returns whatever the remote service sends
                // back.
                return await _resourceInformationServiceClient.DataFileSaveAttendanceAsync(dtoAttendanceInformations);
            }
            catch (Exception exception)
            {
                // Failures go to TranslateFault from the base class; if that call returns rather
                // than throws, execution falls through to return null.
                TranslateFault(exception);
            }

            return null;
        }

        public async Task<List<DtoCalculationDailyTrubleshooting>> KarkerdDailyTroubleshootingAsync(int empNo, int persianYear, int persianMonth)
        {
            try
            {
                var dateTime = PersianDateTime.Now;
                // Start_Day comes from the parameter file cached for today's Persian year and
                // month, while the range itself is built from the requested year and month.
                var paramFile = CachedParams.GetParamFile(dateTime.Year, dateTime.Month);
                // startEnd[0] is used as the range start and startEnd[1] as the range end in the
                // call below.
                var startEnd = DalnoroDateAndTimeMethods.GetStartAndEndTimeOfMonth(paramFile.Start_Day, persianYear, persianMonth);
                // Both conditions ask for rows where the flag is true, one on MissCard and one on
                // ProcessStatus.
                var condition = new List<DtoCalculationDailyTrubleshootingCondition>()
                {
                    new DtoCalculationDailyTrubleshootingCondition()
                    {
                        BoolValue = true, 
                        Field = DailyTrubleshootingFieldEnumeration.MissCard
                    },
                    new DtoCalculationDailyTrubleshootingCondition()
                    {
                        BoolValue = true,
                        Field = DailyTrubleshootingFieldEnumeration.ProcessStatus
                    },
                };
                // The predicate starts from True and adds Emp_No equal to empNo, so only that one
                // employee is queried across the month range.
                return await _karkardServiceClient.KarkerdDailyTroubleshootingAsync(
                    new ServicePredicateBuilder<DtoEmployeeSummaryInformation>
                    {
                        Criteria = Criteria<DtoEmployeeSummaryInformation>.True().And(q => q.Emp_No, OperatorEnum.Equal, empNo)
                    },
                    startEnd[0],
                    startEnd[1],
                    false,
                    false,
                    condition
                );
            }
            catch (Exception exception)
            {
                TranslateFault(exception);
            }

            return null;
        }


        public async Task<DtoWorkDataEmployeeWorkInfo> GetTradodDataAsync(ServicePredicateBuilder<DtoEmployee> servicePredicateBuilder, int persianYear, int persianMonth)
        {
            try
            {
                var dateTime = PersianDateTime.Now;
                var paramFile = CachedParams.GetParamFile(dateTime.Year, dateTime.Month);
                var startEnd = DalnoroDateAndTimeMethods.GetStartAndEndTimeOfMonth(paramFile.Start_Day, persianYear, persianMonth);
                // After the same range steps as above, this fetches per-day data for every
                // employee matching the caller's predicate.
                var records = await _resourceInformationServiceClient.EmployeeGetDayRelatedDataAsync(servicePredicateBuilder, startEnd[0], startEnd[1]);

                foreach (var employee in records)
                {
                    var daysInfo = employee.DailyInformation;
                    // Trims each day's data files to at most the first five; a day with fewer
                    // keeps all of them.
                    for (var i = 0; i < daysInfo.Length; i++)
                    {
                        var day = daysInfo[i];
                        day.DataFiles = day.DataFiles.Take(5).ToArray();
                    }

                    daysInfo = null;
                }

                // Only the first employee is returned, or null when the predicate matched nobody.
                return records.FirstOrDefault();
            }
            catch (Exception exception)
            {
                TranslateFault(exception);
            }

            return null;
        }

        public async Task<List<DtoWorkDataEmployeeWorkInfo>> GetTradodDataInSpecificDateAsync(ServicePredicateBuilder<DtoEmployee> servicePredicateBuilder, PersianDateTime persianDateTime)
        {
            try
            {
                // Unlike the month methods, no range is computed; the given moment is used as both
                // the start and the end bound.
                return await _resourceInformationServiceClient.EmployeeGetDayRelatedDataAsync(servicePredicateBuilder, persianDateTime, persianDateTime);
            }
            catch (Exception exception)
            {
                TranslateFault(exception);
            }

            return null;
        }

        public async Task<int> DataFilePutStatusAsync(ServicePredicateBuilder<DtoEmployee> pridicate, DateTime dateTime, int startTime, int endTime,
            CardNumberEnumeration currentCardNumber, CardNumberEnumeration newCardNumber, int duration)
        {
            try
            {
                // Forwards every argument unchanged and returns the service's integer result.
                return await _resourceInformationServiceClient.DataFilePutStatusAsync(pridicate, dateTime, startTime, endTime, currentCardNumber, newCardNumber, duration);
            }
            catch (Exception exception)
            {
                TranslateFault(exception);
            }

            // This gives 0 when TranslateFault returns instead of throwing.
            return default(int);
        }

        public async Task<List<DataFileModel>> DataFileGetListForEmployeesInIntervalAsync(int empno, PersianDateTime persianDateTime)
        {
            try
            {
                // Bounds run from midnight of the given date to 23:59:59 of the same day, so the
                // time part of persianDateTime does not affect the result.
                var records = await _resourceInformationServiceClient.DataFileGetListForEmployeesInIntervalAsync(
                    new ServicePredicateBuilder<DtoEmployee> { Criteria = Criteria<DtoEmployee>.True().And(q => q.Emp_No, OperatorEnum.Equal, empno) },
                    persianDateTime.Date,
                    persianDateTime.SetTime(23, 59, 59, 589)
                );
                // Maps the whole DTO list to web models in one call.
                return _mapper.Map<List<DtoDataFile>, List<DataFileModel>>(records);
            }
            catch (Exception exception)
            {
                TranslateFault(exception);
            }

            return null;
        }

        public async Task<List<DataFileModel>> DataFileGetListForEmployeesAsync(int empno, PersianDateTime StartPersianDateTime, PersianDateTime EndPersianDateTime)
        {
            try
            {
                // The end bound is midnight after EndPersianDateTime minus one second, so an end
                // date is widened to 23:59:59 of that day and the whole last day is included.
                var records = await _resourceInformationServiceClient.DataFileGetListForEmployeesInIntervalAsync(
                    new ServicePredicateBuilder<DtoEmployee> { Criteria = Criteria<DtoEmployee>.True().And(q => q.Emp_No, OperatorEnum.Equal, empno) },
                    StartPersianDateTime.Date, 
                    EndPersianDateTime.Date.AddDays(1).AddSeconds(-1)
                );
                return _mapper.Map<List<DtoDataFile>, List<DataFileModel>>(records);
            }
            catch (Exception exception)
            {
                TranslateFault(exception);
            }

            return null;
        }

        public async Task DataFileSaveStatusAndDurationAsync(List<DtoDataFileAndStatus> dtoDataFileAndStatuses)
        {
            try
            {
                // Nothing is returned; a failure only reaches TranslateFault.
                await _resourceInformationServiceClient.DataFileSaveStatusAndDurationAsync(dtoDataFileAndStatuses);
            }
            catch (Exception exception)
            {
                TranslateFault(exception);
            }
        }
    }
}
