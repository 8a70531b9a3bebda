/*
 * Per-day record for a day after an interval, holding its Persian date, day type, calendar status
 * and data files. It also keeps two append-only lists, process flags and process errors, created
 * in the constructor. Callers add entries with AddFlag and AddError, then read them back with the
 * Get methods, HasFlag and HasError. SystemLevelErrors turns each stored error into an
 * OperationResultStatus through Convert, in the order the errors were added.
 */
using Dalnoro.Common;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Framework.BusinessBase.Self.Dto;
using MD.PersianDateTime;

namespace Dalnoro.Business.Self.Dto
{
     public class SelfDataOrganizerHourlyDayRelatedDataAfterInterval
    {
        #region [Declarations]
        
        private PersianDateTime _datePersian;
        private DayTypeEnumeration _dayTypeEnum;
        private DayStatusCalenEnumeration _calendarDayStatusEnum;

        private SelfDataOrganizerDataFileInfo[] _dataFiles;

        #endregion [Declarations]

        /// <summary>
        /// Both lists are created here and are readonly, so the handlers below never meet a null
        /// list; DataFiles and DatePersian stay at their defaults until set.
        /// </summary>
        public SelfDataOrganizerHourlyDayRelatedDataAfterInterval()
        {
            _currentDayFlags = new List<CalculationProcessFlags>();
            _currentDayError = new List<CalculationProcessErrors>();
        }

        #region [Props]

        public PersianDateTime DatePersian
        {
            get { return _datePersian; }
            set { _datePersian = value; }
        }

        public DayTypeEnumeration DayTypeEnum
        {
            get { return _dayTypeEnum; }
            set { _dayTypeEnum = value; }
        }

        public DayStatusCalenEnumeration CalendarDayStatusEnum
        {
            get { return _calendarDayStatusEnum; }
            set { _calendarDayStatusEnum = value; }
        }

        public SelfDataOrganizerDataFileInfo[] DataFiles
        {
            get { return _dataFiles; }
            set { _dataFiles = value; }
        }

        #endregion [Props]

        #region [Flag Handler]

        private readonly List<CalculationProcessFlags> _currentDayFlags;

        public void AddFlag(CalculationProcessFlags processFlags)
        {
            // Duplicates are kept: adding the same flag twice stores it twice.
            _currentDayFlags.Add(processFlags);
        }

        public CalculationProcessFlags[] GetCurrentDayFlags()
        {
            // ToArray gives a snapshot copy, so flags added later do not appear in the returned
            // array, and editing that array does not change the list.
            return _currentDayFlags.ToArray();
        }

        public bool HasFlag(CalculationProcessFlags flag)
        {
            // Contains uses default equality, so a flag added twice still simply gives true.
            return _currentDayFlags.Contains(flag);

        }

        #endregion [Flag Handler]

        #region [Errors Handler]

        private readonly List<CalculationProcessErrors> _currentDayError;

        public void AddError(CalculationProcessErrors processError)
        {
            _currentDayError.Add(processError);
        }

        public CalculationProcessErrors[] GetCurrentDayError()
        {
            return _currentDayError.ToArray();
        }

        public bool HasError()
        {
            return _currentDayError.IsCollectionNotNullOrEmpty();
        }
        
        #endregion [Errors Handler]

        #region [Calc Errors]

        //For each day errors
        public OperationResultStatus[] SystemLevelErrors
        {
            get
            {
                // Builds a new array on every read by calling Convert on each stored error in
                // insertion order; with no errors the result is an empty array, not null.
                var errors = new List<OperationResultStatus>();
                foreach (var err in _currentDayError)
                {
                    errors.Add(err.Convert());
                }
                return errors.ToArray();
            }

        }

        #endregion [Calc Errors]
    }
}
