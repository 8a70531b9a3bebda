/*
 * Reads per-employee MorMam records from morMamRepository, builds kardex remain summaries, sums
 * MorMam turn time over date ranges, and resets employees' changed records. The filter helpers
 * wrap employee ids, dates and card numbers in a PagingData with a MorMamFilter and pass it
 * through GetMorMams to the repository. DeleteMorMams writes a change log before restoring
 * records, then queues auto-calculation events, then saves the accumulated program log.
 */
using Dalnoro.Common;
using Dalnoro.Data.Repositories;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.ServiceShared.HelperAndUtilities;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.ServiceShared.HelperAndUtilities.SharedDto;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewMorMamComponent : Shared.Components.NewBaseComponent
    {
        #region MorMam

        /// <summary>
        /// Returns an empty list for a null or empty id list. Otherwise it copies each summary row,
        /// then fills the card number, code and name from display data.
        /// </summary>
        internal List<NewRemainKardexExtendedInformation> GetRemainKardexExtendedInformation( List<long> employeeIdList, PersianDateTime fromDate, bool ignoreNoHistory )
        {
            var result = new List<NewRemainKardexExtendedInformation>();
            if (CollectionHelper.IsCollectionNullOrEmpty( employeeIdList ))
                return result;
            var summary = CalculateMorMamKardexSummary( employeeIdList, fromDate, ignoreNoHistory );
            foreach (var summaryData in summary)
            {
                var kardexData = new NewRemainKardexExtendedInformation();
                kardexData.EmployeeId = summaryData.EmployeeId;
                kardexData.MorMamTimesForHoliday = summaryData.MorMamTimesForHoliday;
                kardexData.TotalWorkTime = summaryData.TotalWorkTime;
                result.Add( kardexData );
            }

            var cacheResult = result.Select( p => p.EmployeeId ).ToList();
            // Display data is fetched once for all summarized ids. A missing row for any employee
            // throws, so the caller gets no partial result.
            var displayData = GetMorMamKardexDisplayResult( cacheResult );
            foreach (var data in result)
            {
                var displayParameters = displayData.FirstOrDefault( p => p.EmployeeId == data.EmployeeId );
                if (displayParameters == null)
                    throw new DalnoroFrameworkException( OperationResultStatus.Employee_DataNotFound, CultureHelper.ReplacePlaceholders( Resources.LogicalError, data.EmployeeId ) );
                data.CardNumber = displayParameters.CardNumber;
                data.EmployeeCode = displayParameters.EmployeeCode;
                data.EmployeeFullName_Cache = displayParameters.FullName;
            }

            // The join puts results in the caller's id order and drops ids that have no summary.
            // For input [5, 3] with summaries for 3 and 5, the result is [5, 3]. An id listed
            // twice in the input appears twice.
            return employeeIdList.Join( result, s => s, t => t.EmployeeId, (s, t) => t ).ToList();
        }

        internal List<NewMorMam> GetMorMamsByCardNumbers( List<long> employeeIdList, List<CardNumberEnumeration> showUncalculatedTimes, PersianDateTime fromDate, PersianDateTime toDate )
        {
            // The showUncalculatedTimes list becomes the card number filter.
            var morMamList = GetMorMamsByFilter( employeeIdList, fromDate, toDate, showUncalculatedTimes );

            return morMamList;
        }

        internal List<NewMorMam> GetMorMams( PagingData<MorMamFilter, MorMamSortEnumeration> pager )
        {
            return morMamRepository.GetMorMamList( pager );
        }

        /// <summary>
        /// Dates are sent as ToShortDateInt values. When cardNumbers is null or empty, CardNumbers
        /// is left unset on the filter.
        /// </summary>
        internal List<NewMorMam> GetMorMamsByFilter( List<long> employeeIdList, PersianDateTime fromDate, PersianDateTime toDate, List<CardNumberEnumeration> cardNumbers = null )
        {
            if (CollectionHelper.IsCollectionNullOrEmpty( employeeIdList ))
                return new List<NewMorMam>();

            var pager = new PagingData<MorMamFilter, MorMamSortEnumeration>
            {
                Filter = new MorMamFilter
                {
                    EmployeeIds = employeeIdList,
                    FromDate = fromDate.ToShortDateInt(),
                    ToDate = toDate.ToShortDateInt()
                }
            };
            if (CollectionHelper.IsCollectionNotNullOrEmpty( cardNumbers ))
                pager.Filter.CardNumbers = cardNumbers.ConvertAll( p => (short)p ).ToList();

            return GetMorMams( pager );
        }

        internal List<NewMorMam> GetMorMamsForEmployees( List<long> employeeIdList, PersianDateTime fromDate, PersianDateTime toDate )
        {
            if (CollectionHelper.IsCollectionNullOrEmpty( employeeIdList ))
                return new List<NewMorMam>();
            // Calls the repository overload directly instead of building a paging filter.
            return morMamRepository.GetMorMamList( employeeIdList, fromDate, toDate );
        }

        #endregion

        #region Calculations

        #region calculate Mor & Mam

        /// <summary>
        /// Adds the TotalTime of each day's turn from fromDate through toDate inclusive. Only the
        /// Date parts are compared, so time of day does not matter. If fromDate is after toDate,
        /// the result is 0. For example, three days giving 60, 0 and 30 return 90.
        /// </summary>
        internal static int CalculateMorMamTotalTime( MorMamTypeForCalculateTime cncv, PersianDateTime fromDate, PersianDateTime toDate, NewWorkDataEmployeeWorkInfo wdcv )
        {
            var userCount = 0;
            var day = fromDate.Date;
            while ((day.Date <= toDate.Date))
            {
                userCount += calculateIntervalMorMamTurn( cncv, wdcv.GetMorMamTurnForDate( day ) ).TotalTime;
                day = day.AddDays( 1 );
            }
            return userCount;
        }

        internal static CalculationMorMamTimeAndCount CalculateMorMamTimeAndCount( MorMamTypeForCalculateTime cncv, CalculationEmployeeWorkData employeeLogData, CalculationDayRelatedDataInInterval calculateDateInterval )
        {
            // First builds MorMam data from the work calendar for the interval, then computes time
            // and count from it.
            var morMamData = GetMorMamDataByWorkCalendar( employeeLogData, calculateDateInterval );
            var ret = calculateMorMamTimeAndCount( cncv, morMamData );
            return ret;
        }

        #endregion

        #region baz sazi
        /// <summary>
        /// An empty list returns 0; a null list throws from Any(). The return value is the number
        /// of ids passed in, not the number of records changed.
        /// </summary>
        internal int DeleteMorMams( List<long> employeeIdList )
        {
            if (!employeeIdList.Any())
                return 0;
            var retProgLog = new StringBuilder();
            var eventDate = DateTime.Now;
            var morMamData = morMamRepository.GetMorMamLastChangedList( employeeIdList );
            // Logging runs before the restore so it captures the records in their pre-change
            // state. Its change type combines ResetChanges and Delete, and its entries share one
            // eventDate.
            retProgLog.Append( logMorMamRepository.AddLogBeforUpdateMorMam( morMamData, string.Empty, eventDate, ChangeTypesForLog.ResetChanges | ChangeTypesForLog.Delete, employeeIdList ) );

            retProgLog.Append( morMamRepository.RestoreChangedEventRegisters( employeeIdList ) );

            // Events are queued only while auto-calculation is active, by re-reading the
            // employees' records flagged IsChanged after the restore.
            if (AutoCalculateConfig.IsActive)
            {
                var pager = new PagingData<MorMamFilter, MorMamSortEnumeration>
                {
                    Filter = new MorMamFilter
                    {
                        EmployeeIdList = employeeIdList,
                        IsChanged = true
                    }
                };
                var morMams = GetMorMams( pager ).ToList();
                if (CollectionHelper.IsCollectionNotNullOrEmpty( morMams ))
                {
                    AutoCalcEventQueue.Instance.AddEvents( morMams.Select( p => new AutoCalcEventData { EmployeeId = p.EmployeeId, EventDate = p.MorMamDate } ).ToList() );
                    // A second event is added, marked IsOldEvent, only for records whose
                    // MorMamCount is above zero.
                    AutoCalcEventQueue.Instance.AddEvents( morMams.Where( p => p.MorMamCount > 0 ).Select( p => new AutoCalcEventData { EmployeeId = p.EmployeeId, EventDate = p.MorMamDate, IsOldEvent = true } ).ToList() );
                }
            }

            var log = retProgLog.ToString();
            // The program log is saved only when one of the repository calls returned text.
            if (!string.IsNullOrEmpty( log ))
                _dalnoroBusinessRepositories.GeneralRepository.SaveProgramLog( log );

            return employeeIdList.Count;
        }

        #endregion
        #endregion
    }
}
