using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.ServiceModel;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using System.Resources;
using Dalnoro.SharedConcepts.Dto;
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;
using MD.PersianDateTime;

namespace Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities
{
    /// <summary>
    /// The members of DalnoroHelper written against another version: the DALNORO and WORKFLOW
    /// applications (ApplicationEnum names them otherwise) and the shift overlap check, which reads
    /// ShiftStart, ShiftEnd and CrossDays that DtoShiftSummaryInformation does not hold. This piece
    /// stays out of the build.
    /// </summary>
    public static partial class DalnoroHelper
    {
        public static ApplicationEnum GetDalnoroApplicationEnum()
        {
            return ApplicationEnum.DALNORO;
        }
        public static ApplicationEnum GetWorkflowApplicationEnum()
        {
            return ApplicationEnum.WORKFLOW;
        }

        #region Check OverLapping Shift

        /// <summary>
        /// Entries are compared by list position, so the list is assumed to be in schedule order.
        /// Null entries are skipped but still take up a position.
        /// </summary>
        public static bool HasShiftsOverLap(List<DtoShiftSummaryInformation> shifts)
        {
            var isOverLapping = false;

            for (int i = 0; i < shifts.Count; i++)
            {
                var shift = shifts[i];

                if (shift == null)
                    continue;

                var firstShiftEnd = shift.ShiftEnd;

                // Only shifts spanning more than one day are checked, each against up to CrossDays
                // following entries.
                if (shift.CrossDays <= 1)
                    continue;

                for (int l = 0; l < shift.CrossDays; l++)
                {
                    var nextShiftIndex = i + l + 1;
                    if (nextShiftIndex > shifts.Count - 1)
                        continue;
                    var nextShift = shifts[nextShiftIndex];

                    if (nextShift == null)
                        continue;
                    var secondShiftStart = nextShift.ShiftStart;

                    if (secondShiftStart < firstShiftEnd)
                    {
                        isOverLapping = true;
                        break;
                    }
                    // Each later entry is compared with the previous entry's start, not its end.
                    firstShiftEnd = secondShiftStart;
                }

                if (isOverLapping)
                    break;
            }

            return isOverLapping;
        }

        #endregion
    }
}
