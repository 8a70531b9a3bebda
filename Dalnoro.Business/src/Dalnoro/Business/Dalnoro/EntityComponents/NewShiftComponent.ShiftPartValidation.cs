/*
 * Validates a status code and the parts of a new shift, throwing OperationResultException at the
 * first rule that fails. Both methods are static and share no state. Every threshold and every
 * result status is read through EmbeddedDataReader.ReadInt32 by integer key, not held as a
 * constant. ValidateShiftParts checks the parts in groups split by IsInbound, then prepares every
 * part and passes it to ValidateShiftPart.
 */
using System;
using System.Data.SqlTypes;
using System.Linq;
using Dalnoro.Common;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using ServiceShared;
using Dalnoro.Business.Shared.Components;
using Singletons;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewShiftComponent: NewBaseComponent
    {

      
        /// <summary>
        /// Rejects a status code that is at or below a threshold, or whose value is also defined in
        /// DayStatusCalen or DayStatusEmployeeProgram, so an accepted code never collides with
        /// either enum.
        /// </summary>
        private static void ValidateStatusCode(short statusCode)
        {
            // The threshold check runs first, so a low code fails with this status even if it is
            // also defined in one of the enums.
            if (statusCode <= EmbeddedDataReader.ReadInt32(57168))
            {
                throw OperationResultException.ExceptionResult((OperationResultStatus)EmbeddedDataReader.ReadInt32(57172));
            }
            // Enum.IsDefined matches on the numeric value, so a code equal to any DayStatusCalen
            // member is rejected whatever that member's name.
            if (Enum.IsDefined(typeof(DayStatusCalen), statusCode))
            {
                throw OperationResultException.ExceptionResult((OperationResultStatus)EmbeddedDataReader.ReadInt32(57176));
            }
            if (Enum.IsDefined(typeof(DayStatusEmployeeProgram), statusCode))
            {
                throw OperationResultException.ExceptionResult((OperationResultStatus)EmbeddedDataReader.ReadInt32(57180));
            }

        }

        /// <summary>
        /// Checks run in a fixed order: group size, then ShiftDay, then duplicate part numbers,
        /// group by group, and only then the per-part work. A failure stops everything after it, so
        /// no part is prepared or validated.
        /// </summary>
        private static void ValidateShiftParts(NewShift newShift)
        {
            // A shift without parts passes with no checks and no per-part preparation.
            if (newShift.NewShiftParts.IsCollectionNotNullOrEmpty())
            {
                // ToList materialises the filtered parts once, so Count and the nested Any below
                // work on a fixed list.
                var inbounds = newShift.NewShiftParts.Where(part => part.IsInbound).ToList();
                if (inbounds.Any())
                {
                    // A group larger than the stored limit fails before its contents are looked
                    // at.
                    if (inbounds.Count > EmbeddedDataReader.ReadInt32(57184))
                    {
                        throw OperationResultException.ExceptionResult((OperationResultStatus)EmbeddedDataReader.ReadInt32(57188));
                    }
                    // Having any inbound part requires ShiftDay to be above a stored minimum. A
                    // shift with no inbound parts skips this check.
                    if (newShift.ShiftDay <= EmbeddedDataReader.ReadInt32(57192))
                    {
                        throw OperationResultException.ExceptionResult((OperationResultStatus)EmbeddedDataReader.ReadInt32(57196));
                    }
                    foreach (NewShiftPart item in inbounds)
                    {
                        // Compares each part with every other part by reference, so a part never
                        // matches itself, but two parts sharing a PartNumber do. For example,
                        // numbers 1, 2, 2 throw when the first 2 finds the second. The cost grows
                        // with the square of the group size.
                        if (inbounds.Any(p => p != item && ((p.PartNumber) == (item.PartNumber))))
                        {
                            throw OperationResultException.ExceptionResult((OperationResultStatus)EmbeddedDataReader.ReadInt32(57200));
                        }
                    }
                }
                var outbounds = newShift.NewShiftParts.Where(part => !part.IsInbound).ToList();
                if (outbounds.Any())
                {
                    if (outbounds.Count > EmbeddedDataReader.ReadInt32(57204))
                    {
                        throw OperationResultException.ExceptionResult((OperationResultStatus)EmbeddedDataReader.ReadInt32(57208));
                    }
                    if (newShift.ShiftDay <= EmbeddedDataReader.ReadInt32(57212))
                    {
                        throw OperationResultException.ExceptionResult((OperationResultStatus)EmbeddedDataReader.ReadInt32(57216));
                    }
                    foreach (NewShiftPart item in outbounds)
                    {
                        if (outbounds.Any(p => p != item && ((p.PartNumber) == (item.PartNumber))))
                        {
                            throw OperationResultException.ExceptionResult((OperationResultStatus)EmbeddedDataReader.ReadInt32(57220));
                        }
                    }
                }
                var rests = newShift.NewShiftParts.Where(part => !part.IsInbound).ToList();
                if (rests.Any())
                {
                    if (rests.Count > EmbeddedDataReader.ReadInt32(57224))
                    {
                        throw OperationResultException.ExceptionResult((OperationResultStatus)EmbeddedDataReader.ReadInt32(57228));
                    }
                    if (newShift.ShiftDay <= EmbeddedDataReader.ReadInt32(57232))
                    {
                        throw OperationResultException.ExceptionResult((OperationResultStatus)EmbeddedDataReader.ReadInt32(57236));
                    }
                    foreach (NewShiftPart item in rests)
                    {
                        if (rests.Any(p => p != item && ((p.PartNumber) == (item.PartNumber))))
                        {
                            throw OperationResultException.ExceptionResult((OperationResultStatus)EmbeddedDataReader.ReadInt32(57240));
                        }
                    }
                }
                var raees = newShift.NewShiftParts.Where(part => !part.IsInbound).ToList();
                if (raees.Any())
                {
                    if (raees.Count > EmbeddedDataReader.ReadInt32(57244))
                    {
                        throw OperationResultException.ExceptionResult((OperationResultStatus)EmbeddedDataReader.ReadInt32(57248));
                    }
                    if (newShift.ShiftDay <= EmbeddedDataReader.ReadInt32(57252))
                    {
                        throw OperationResultException.ExceptionResult((OperationResultStatus)EmbeddedDataReader.ReadInt32(57256));
                    }
                    foreach (NewShiftPart item in raees)
                    {
                        if (raees.Any(p => p != item && ((p.PartNumber) == (item.PartNumber))))
                        {
                            throw OperationResultException.ExceptionResult((OperationResultStatus)EmbeddedDataReader.ReadInt32(57260));
                        }
                    }
                }
                // Runs only after every group check has passed, over all parts regardless of
                // IsInbound.
                foreach (NewShiftPart item in newShift.NewShiftParts)
                {
                    // Converts the part's standard date-time values into its original fields using
                    // StringListHolder.Items, and may throw for a part before ValidateShiftPart
                    // sees it.
                    DalnoroDateAndTimeMethods.WriteStandardDateTimeToOriginalFieldsWithException<NewShiftPart>(item, StringListHolder.Items);
                    // Overwrites each part's MinutesValue with the shift's ShiftDay, so
                    // ValidateShiftPart works on the shift-level value rather than on whatever the
                    // part carried in.
                    item.MinutesValue = newShift.ShiftDay;
                    ValidateShiftPart(item);
                }
            }
        }
    }

  
}
