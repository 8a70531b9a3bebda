/*
 * Groups a list of integer ids, a date, a day status and an update type into one settable
 * parameter object, with no validation.
 */
using System;
using System.Collections.Generic;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.SharedConcepts.ApiParamModels
{
    public class ParamsCalendarChangeStatusOfSpecificDay
    {
        /// <summary>
        /// This list has no initializer, so it is null until a caller assigns it.
        /// </summary>
        public List<int> UpdateableItems { get; set; }
        public DateTime Date { get; set; }
        public DayStatusEmployeeWorkProgramEnumeration DayStatus { get; set; }
        public UpdateCalenTypeEnumeration UpdateType { get; set; }
    }
}
