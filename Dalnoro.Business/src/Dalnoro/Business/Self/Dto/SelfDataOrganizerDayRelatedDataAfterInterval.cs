/*
 * Collects one day's calendar and work-program data together with two private lists, process flags
 * and process errors, that only grow as code adds to them. The lists are created in the
 * constructor and reached only through add, query and array-copy members, so callers cannot remove
 * entries. SystemLevelErrors converts each stored error into an OperationResultStatus on every
 * read.
 */
using Dalnoro.Framework.BusinessBase.Self.Dto;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;
using System.Collections.Generic;
using System.Linq;


namespace Dalnoro.Business.Self.Dto
{
    public class SelfDataOrganizerDayRelatedDataAfterInterval
    {
        /// <summary>
        /// Both lists start empty, so HasError returns false and the getters return empty arrays
        /// until something is added.
        /// </summary>
        public SelfDataOrganizerDayRelatedDataAfterInterval()
        {
            calculationProcessFlags = new List<CalculationProcessFlags>();
            calculationProcessErrors = new List<CalculationProcessErrors>();
        }
        public PersianDateTime DatePersian { get; set; }
        public DayTypeEnumeration DayTypeEnum { get; set; }
        public DayStatusCalenEnumeration CalendarDayStatusEnum { get; set; }
        /// <summary>
        /// روز آزاد
        /// </summary>
        public DayStatusEmployeeWorkProgramEnumeration? WorkProgramEnum { get; set; }
        public SelfDataOrganizerShift Shift { get; set; }//می تواند از قبل داشته یا نقطه برگزدانه نداشته باشد
        public SelfDataOrganizerDataFileInfo[] DataFiles { get; set; }
        /// <summary>
        /// 1397/09/10 این سطر را اضافه کردم چون به علت لقی نیاز بود تا من کار ها ارسال شوند
        /// </summary>
        readonly List<CalculationProcessFlags> calculationProcessFlags;

        /// <summary>
        /// Add flags to the date that has been iterated
        /// </summary>
        /// <param name="processFlags"></param>
        public void AddFalg(CalculationProcessFlags processFlags)
        {
            // Duplicates are kept: adding the same flag twice records it twice, while HasFlag only
            // reports whether it is present.
            calculationProcessFlags.Add(processFlags);
        }

        public CalculationProcessFlags[] GetCurrentDayFlags()
        {
            // Returns a new array snapshot, so later AddFalg calls do not change an array already
            // handed out.
            return calculationProcessFlags.ToArray();
        }

        public bool HasFlag(CalculationProcessFlags flag)
        {
            return calculationProcessFlags.Contains(flag);
        }

        readonly List<CalculationProcessErrors> calculationProcessErrors;
        public void AddError(CalculationProcessErrors processError)
        {
            calculationProcessErrors.Add(processError);
        }
        public CalculationProcessErrors[] GetCurrentDayError()
        {
            return calculationProcessErrors.ToArray();
        }
        public bool HasError()
        {
            return calculationProcessErrors.Any();
        }
        public OperationResultStatus[] SystemLevelErrors
        {
            get
            {
                // Builds a fresh list on each access, in the order the errors were added; with no
                // errors it yields an empty array.
                var result = new List<OperationResultStatus>();
                foreach (var currentError in calculationProcessErrors)
                {
                    result.Add(currentError.Convert());
                }
                return result.ToArray();
            }
        }

    }

}
