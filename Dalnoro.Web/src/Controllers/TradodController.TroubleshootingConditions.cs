/*
 * Builds the filter conditions for daily troubleshooting calculations and works out the start and
 * end dates of a Persian-calendar period. The two static helpers share no state. The date helper
 * reads the current date and the period parameters from CachedParams.
 */
using Autofac;
using Dalnoro.Common;
using Dalnoro.Report;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using MD.PersianDateTime;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Transactions;
using System.Web;
using System.Web.Mvc;
using ZetaLongPaths;

namespace Dalnoro.Web.Controllers
{
    public partial class TradodController : BaseController
    {
        /// <summary>
        /// Returns one to three conditions, always led by an IfReturnedKasrkarZero entry with an
        /// int.MinValue lower bound and no upper bound.
        /// </summary>
        private static List<DtoCalculationDailyTrubleshootingCondition> BuildTroubleshootingConditions(bool incompleteMovement, string kasrkarMin)
        {
            var conditions = new List<DtoCalculationDailyTrubleshootingCondition>
            {
                new DtoCalculationDailyTrubleshootingCondition
                {
                    Field= DailyTrubleshootingFieldEnumeration.IfReturnedKasrkarZero,
                    BoolValue= true,
                    IntergerMinValue= int.MinValue,
                    IntergerMaxValue= null
                }
            };

            if (incompleteMovement)
            {
                conditions.Add(new DtoCalculationDailyTrubleshootingCondition
                {
                    Field = DailyTrubleshootingFieldEnumeration.IncompleteMovement,
                    BoolValue = true,
                    IntergerMinValue = int.MinValue,
                    IntergerMaxValue = null
                });
            }

            // A non-empty kasrkarMin adds a second IfReturnedKasrkarZero entry. Its lower bound is
            // the string passed through ToEnglishNumber and then parsed by
            // ConvertTimeDurationStringToInt.
            if (kasrkarMin.IsNotNullOrEmpty())
            {
                conditions.Add(new DtoCalculationDailyTrubleshootingCondition
                {
                    Field = DailyTrubleshootingFieldEnumeration.IfReturnedKasrkarZero,
                    BoolValue = true,
                    IntergerMinValue = DalnoroDateAndTimeMethods.ConvertTimeDurationStringToInt((kasrkarMin.ToEnglishNumber())),
                    IntergerMaxValue = null
                });
            }

            return conditions;
        }
        /// <summary>
        /// Returns a two-element array holding the start and end dates. A year or month of zero or
        /// below falls back to the current year, or to the month before the current one.
        /// </summary>
        private static PersianDateTime[] GetMonthBoundaryDates(int year, int month)
        {
            var currentDate = PersianDateTime.Now;

            if (year <= 0)
                year = currentDate.Year;
            if (month <= 0)
                month = currentDate.Month - 1;

            var flagFile = CachedParams.GetParamFile(year, month);

            // When the period starts on day 1, it moves back one month, and month 1 wraps to month
            // 12 of the prior year. For example, 1402/1 becomes 1401/12.
            if (flagFile.Start_Day == 1)
            {
                month -= 1;
                if (month <= 0)
                {
                    month = 12;
                    year -= 1;
                }
            }


            var persianDateTimeStart = new PersianDateTime(year, month, flagFile.Start_Day);
            var endOfMonth = CachedParams.GetEndDateOfMonth(persianDateTimeStart);
            // When the end's year and month are each at least the current ones and its day is
            // today's or later, the end is clamped to yesterday.
            if (endOfMonth.Year >= currentDate.Year && endOfMonth.Month >= currentDate.Month && endOfMonth.Day > currentDate.Day - 1)
            {
                endOfMonth = currentDate.AddDays(-1);
            }

            return new[]
                {
                            persianDateTimeStart,
                            endOfMonth
                        };
        }
    }
}
