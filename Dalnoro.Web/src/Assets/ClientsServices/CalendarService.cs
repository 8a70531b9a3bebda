/*
 * Wraps a generated remote resource-information client to read and update one branch's calendar.
 * Each method forwards its arguments to the client, passes any exception to the inherited
 * TranslateFault, and then returns null or nothing. Single branch codes are sent as one-element
 * lists. The holiday method builds on the async year lookup: it keeps only the days whose status
 * is Tatil or Rasmi and maps them with AutoMapper into view models.
 */
using Dalnoro.ServiceProxy.ResourceInformationService;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Web.Models;
using MD.PersianDateTime;
using Microsoft.CSharp.RuntimeBinder;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.CompilerServices;
using System.ServiceModel;
using System.Threading.Tasks;
using System.Web;
using System.Xml.Serialization;

namespace Dalnoro.Web.Assets.ClientsServices
{
    public class CalendarService : BaseService
    {
        /// <summary>
        /// Used only by GetCalendarHolidaysAsync to turn filtered DTOs into CalendarHolidaysModel
        /// items.
        /// </summary>
        private readonly AutoMapper.IMapper _mapper;
        /// <summary>
        /// Every method reaches the remote service through this one client instance given to the
        /// constructor.
        /// </summary>
        private readonly ResourceInformationServiceClient _resourceInformationServiceClient;
        
        public CalendarService(AutoMapper.IMapper mapper, Dalnoro.ServiceProxy.ResourceInformationService.ResourceInformationServiceClient resourceInformationServiceClient)
        {
            _mapper = mapper;
            _resourceInformationServiceClient = resourceInformationServiceClient;
        }
        
        public async System.Threading.Tasks.Task<List<DtoCalendarStandardFormat>> CalendarGetWithPersianYearAsync(int branchCode, int persianYear)
        {
            try
            {
                // The service takes a list of branch codes, so the single branch is wrapped in a
                // one-element list.
                return await _resourceInformationServiceClient.CalendarGetWithPersianYearAsync(new List<int>()
                {
                    branchCode,
                }, persianYear);
            }
            catch (Exception e)
            {
                // If TranslateFault returns instead of throwing, the caller receives null rather
                // than an empty list, so results need a null check.
                TranslateFault(e);
                return null;
            }
        }
        
        public List<DtoCalendarStandardFormat> CalendarGetWithPersianYear(int branchCode, int persianYear)
        {
            try
            {
                var dtoCalendarStandardFormats = _resourceInformationServiceClient.CalendarGetWithPersianYear(new List<int>()
                {
                    branchCode,
                }, persianYear);

                return dtoCalendarStandardFormats;
            }
            catch (Exception e)
            {
                TranslateFault(e);
                return null;
            }
        }
        
        public async System.Threading.Tasks.Task<List<DtoCalendarStandardFormat>> CalendarGetWithIntervalAsync(int branchCode, PersianDateTime startPersianDateTime, PersianDateTime endPersianDateTime)
        {
            try
            {
                // Both Persian dates are turned into DateTime values before they are sent, because
                // the client takes DateTime values.
                return await _resourceInformationServiceClient.CalendarGetWithIntervalAsync(new List<int>()
                {
                    branchCode,
                }, startPersianDateTime.ToDateTime(), endPersianDateTime.ToDateTime());
            }
            catch (Exception e)
            {
                TranslateFault(e);
                return null;
            }
        }

        public async Task CalendarEditAsync(List<DtoCalendarStandardFormat> allCalendarEntries)
        {
            try
            {
                await _resourceInformationServiceClient.CalendarEditAsync(allCalendarEntries);
            }
            catch (Exception e)
            {
                // This method returns nothing, so once TranslateFault returns, the caller has no
                // sign that the edit failed.
                TranslateFault(e);
            }
        }


        public async System.Threading.Tasks.Task<List<CalendarHolidaysModel>> GetCalendarHolidaysAsync(int branchCode, int persianYear)
        {
            try
            {
                var dtoCalendarStandardFormats = new List<DtoCalendarStandardFormat>();
                // If this call handled a failure and returned null, the foreach below throws, the
                // catch passes that exception to TranslateFault, and null is returned.
                var calendarInformations = await CalendarGetWithPersianYearAsync(branchCode, persianYear);
                
                foreach (var calendarInformation in calendarInformations)
                {
                    var dayStatusCalenEnumeration = calendarInformation.DayStatus;
                    // Only Tatil and Rasmi days are kept. A year with neither status yields an
                    // empty mapped list, not null.
                    if (dayStatusCalenEnumeration == DayStatusCalenEnumeration.Tatil || dayStatusCalenEnumeration == DayStatusCalenEnumeration.Rasmi)
                        dtoCalendarStandardFormats.Add(calendarInformation);
                }
                return _mapper.Map<List<DtoCalendarStandardFormat>, List<CalendarHolidaysModel>>(dtoCalendarStandardFormats);
            }
            catch (Exception e)
            {
                TranslateFault(e);
                return null;
            }
        }

        public async Task CalendarChangeStatusOfSpecificDayAsync(List<short> groupNumbers, DateTime dateTime, DayStatusEmployeeWorkProgramEnumeration status, UpdateCalenTypeEnumeration calenType)
        {
            try
            {
                // Group numbers are widened from short to int for the client. For example, [3, 7]
                // becomes a List<int> of [3, 7], and no value can overflow.
                await _resourceInformationServiceClient.CalendarChangeStatusOfSpecificDayAsync(
                    groupNumbers.ConvertAll(Convert.ToInt32), dateTime, status, calenType);
            }
            catch (Exception e)
            {
                TranslateFault(e);
            }
        }
    }
}
