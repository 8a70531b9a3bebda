/*
 * Checks the parts and rest parts attached to a shift, throwing InputParameterValidationException
 * with a status code at the first rule that fails. Both methods split their collection by part
 * type into four groups. Each group is capped at two entries, and each entry is asked, through a
 * context object for that group, whether it clashes with any entry in the same group. Only the
 * shift-part method also demands a minimum ShiftIndex for each group. After all group checks pass,
 * each part has its date-time fields written, receives the shift's UpdateDate and goes through its
 * single-part validator.
 */
using Dalnoro.Common;
using Dalnoro.Data;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Framework.BusinessBase;
using System.Transactions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class ShiftComponent: BaseComponent
    {
        /// <summary>
        /// Shift must be non-null, since its ShiftParts, ShiftIndex and UpdateDate are read; the
        /// method returns nothing and reports failure only by throwing.
        /// </summary>
        private static void ValidateShiftParts(Shift shift)
        {
            // When this guard is false, the method returns without checking or updating any part.
            if (shift.ShiftParts.IsCollectionNotNullOrEmpty())
            {

                // Each group is built once with ToList, so the count check and the repeated Any
                // calls in the loop below all work on the same fixed list instead of filtering
                // ShiftParts again.
                List<ShiftPart> crossMidnightShiftParts = shift.ShiftParts.Where(it => it.ShiftPartType == ShiftPartType.SwitchWhenCrossingMidnight).ToList();
                if (crossMidnightShiftParts.Any())
                {
                    // Up to two parts of one type are allowed; a third part makes the count 3 and
                    // throws.
                    if (crossMidnightShiftParts.Count() > 2)
                    {
                        throw new InputParameterValidationException(OperationResultStatus.MultipleShiftPartsOfTheGivenTypeHaveBeenDefinedForThisShift);
                    }
                    // Crossing-midnight parts need a ShiftIndex above 1, while the three later
                    // groups need one above 2. A shift with index 2 can therefore carry this type
                    // but none of the others.
                    if(shift.ShiftIndex <= 1)
                    {
                        throw new InputParameterValidationException(OperationResultStatus.TheShiftHasBeenDefinedIncorrectlyBecauseItsIndexCalculatedCorrectly);
                    }
                    // Every part in the group takes a turn as Reference and is tested against each
                    // entry of the same list, the reference entry included; the first match throws
                    // and ends validation.
                    foreach (var cmsp in crossMidnightShiftParts)
                    {
                        // Overlaps is passed as a method group, so Any calls it once per list
                        // entry until one call returns true.
                        if (crossMidnightShiftParts.Any(new PartFirstGroupContext { Reference = cmsp }.Overlaps))
                        {
                            throw new InputParameterValidationException(OperationResultStatus.InMoreThanOneShiftPartTimeHasBeenUsedTogetherForAnInPointInAllocatingShiftDurations);

                        }
                    }
                }

                List<ShiftPart> mustGoInGoingOutShiftParts = shift.ShiftParts.Where(it => it.ShiftPartType == ShiftPartType.MustGoInGoingOut).ToList();
                if (mustGoInGoingOutShiftParts.Any())
                {
                    if (mustGoInGoingOutShiftParts.Count() > 2)
                    {
                        throw new InputParameterValidationException(OperationResultStatus.MultipleShiftPartsOfTheGivenTypeHaveBeenDefinedForThisShift);
                    }
                    // An index of 2 or lower throws for this group, compared with the limit of 1
                    // used for crossing-midnight parts.
                    if (shift.ShiftIndex <= 2)
                    {
                        throw new InputParameterValidationException(OperationResultStatus.TheShiftHasBeenDefinedIncorrectlyBecauseItsIndexCalculatedCorrectly);
                    }
                    foreach (var mggos in mustGoInGoingOutShiftParts)
                    {
                        // The pairing is the same as above, but this group is judged by its own
                        // context type and its Contains test.
                        if (mustGoInGoingOutShiftParts.Any(new PartSecondGroupContext { Reference = mggos }.Contains))
                        {
                            throw new InputParameterValidationException(OperationResultStatus.InMoreThanOneShiftPartTimeHasBeenUsedTogetherForAnInPointInAllocatingShiftDurations);

                        }
                    }
                }


                List<ShiftPart> mayGoInGoingOutShiftParts = shift.ShiftParts.Where(it => it.ShiftPartType == ShiftPartType.MayGoInGoindOut).ToList();
                if (mayGoInGoingOutShiftParts.Any())
                {
                    if (mayGoInGoingOutShiftParts.Count() > 2)
                    {
                        throw new InputParameterValidationException(OperationResultStatus.MultipleShiftPartsOfTheGivenTypeHaveBeenDefinedForThisShift);
                    }
                    if (shift.ShiftIndex <= 2)
                    {
                        throw new InputParameterValidationException(OperationResultStatus.TheShiftHasBeenDefinedIncorrectlyBecauseItsIndexCalculatedCorrectly);
                    }
                    foreach (var mcgos in mayGoInGoingOutShiftParts)
                    {
                        // Adjacent is this group's clash test. A match raises the same status as
                        // the other three groups, so the status alone does not show which group
                        // failed.
                        if (mayGoInGoingOutShiftParts.Any(new PartThirdGroupContext { Reference = mcgos }.Adjacent))
                        {
                            throw new InputParameterValidationException(OperationResultStatus.InMoreThanOneShiftPartTimeHasBeenUsedTogetherForAnInPointInAllocatingShiftDurations);

                        }
                    }
                }

                List<ShiftPart> removeMalformedPartShiftParts = shift.ShiftParts.Where(it => it.ShiftPartType == ShiftPartType.RemoveMalformedPart).ToList();
                if (removeMalformedPartShiftParts.Any())
                {
                    if (removeMalformedPartShiftParts.Count() > 2)
                    {
                        throw new InputParameterValidationException(OperationResultStatus.MultipleShiftPartsOfTheGivenTypeHaveBeenDefinedForThisShift);
                    }
                    if (shift.ShiftIndex <= 2)
                    {
                        throw new InputParameterValidationException(OperationResultStatus.TheShiftHasBeenDefinedIncorrectlyBecauseItsIndexCalculatedCorrectly);
                    }
                    foreach (var rmps in removeMalformedPartShiftParts)
                    {
                        // Within is the clash test for the last group. Parts whose type matches
                        // none of the four groups skip every group check and are handled only by
                        // the loop below.
                        if (removeMalformedPartShiftParts.Any(new PartFourthGroupContext { Reference = rmps }.Within))
                        {
                            throw new InputParameterValidationException(OperationResultStatus.InMoreThanOneShiftPartTimeHasBeenUsedTogetherForAnInPointInAllocatingShiftDurations);

                        }
                    }
                }


                // This loop runs only once all four group checks have passed, and it visits every
                // part, whether grouped or not.
                foreach (var shiftPart in shift.ShiftParts)
                {
                    // The write happens before ValidateShiftPart, so that validator sees the
                    // fields as they stand after this call.
                    shiftPart.WriteStandardDateTimeToOriginalFieldsWithException(ConvertToOriginalDate.ConvertToSystemAutomatically);

                    // Copying the shift's UpdateDate stamps every part with the same value as its
                    // parent shift.
                    shiftPart.UpdateDate = shift.UpdateDate;
                    // An exception from the single-part validator stops the loop, and parts
                    // visited earlier keep their written fields and new UpdateDate.
                    ValidateShiftPart(shiftPart);
                }
            }
        }

        /// <summary>
        /// This is the rest-part form of ValidateShiftParts, with the same four-group count and
        /// clash checks. It raises rest-specific status codes and has no ShiftIndex requirement, so
        /// rest parts pass these checks at any index.
        /// </summary>
        private static void ValidateShiftRestParts(Shift shift)
        {
            if (shift.ShiftRestParts.IsCollectionNotNullOrEmpty())
            {

                // Rest-part groups are keyed by ShiftRestPartType, whose member names differ from
                // the shift-part enum, for example RestWhenCrossMidnight and MayGoGoingOut.
                List<ShiftRestPart> crossMidnightShiftRestParts = shift.ShiftRestParts.Where(it => it.ShiftRestPartType == ShiftRestPartType.RestWhenCrossMidnight).ToList();
                if (crossMidnightShiftRestParts.Any())
                {
                    if (crossMidnightShiftRestParts.Count() > 2)
                    {
                        throw new InputParameterValidationException(OperationResultStatus.MultipleShiftRestPartsOfTheGivenTypeHaveBeenDefinedForThisShift);
                    }
                    // As with shift parts, each rest part is tested against its whole group,
                    // itself included, through that group's RestPart context.
                    foreach (var cmsp in crossMidnightShiftRestParts)
                    {
                        if (crossMidnightShiftRestParts.Any(new RestPartFirstGroupContext { Reference = cmsp }.Overlaps))
                        {
                            throw new InputParameterValidationException(OperationResultStatus.InMoreThanOneShiftRestPartTimeHasBeenUsedTogetherForAnInPointInAllocatingShiftRestDurations);

                        }
                    }
                }

                // The variable names reuse the shift-part wording, but these lists hold
                // ShiftRestPart entries.
                List<ShiftRestPart> mustGoInGoingOutShiftParts = shift.ShiftRestParts.Where(it => it.ShiftRestPartType == ShiftRestPartType.MustGoInGoingOut).ToList();
                if (mustGoInGoingOutShiftParts.Any())
                {
                    if (mustGoInGoingOutShiftParts.Count() > 2)
                    {
                        throw new InputParameterValidationException(OperationResultStatus.MultipleShiftRestPartsOfTheGivenTypeHaveBeenDefinedForThisShift);
                    }
                    foreach (var mggos in mustGoInGoingOutShiftParts)
                    {
                        if (mustGoInGoingOutShiftParts.Any(new RestPartSecondGroupContext { Reference = mggos }.Contains))
                        {
                            throw new InputParameterValidationException(OperationResultStatus.InMoreThanOneShiftRestPartTimeHasBeenUsedTogetherForAnInPointInAllocatingShiftRestDurations);

                        }
                    }
                }


                List<ShiftRestPart> mayGoInGoingOutShiftParts = shift.ShiftRestParts.Where(it => it.ShiftRestPartType == ShiftRestPartType.MayGoGoingOut).ToList();
                if (mayGoInGoingOutShiftParts.Any())
                {
                    if (mayGoInGoingOutShiftParts.Count() > 2)
                    {
                        throw new InputParameterValidationException(OperationResultStatus.MultipleShiftRestPartsOfTheGivenTypeHaveBeenDefinedForThisShift);
                    }
                    foreach (var mcgos in mayGoInGoingOutShiftParts)
                    {
                        if (mayGoInGoingOutShiftParts.Any(new RestPartThirdGroupContext { Reference = mcgos }.Adjacent))
                        {
                            throw new InputParameterValidationException(OperationResultStatus.InMoreThanOneShiftRestPartTimeHasBeenUsedTogetherForAnInPointInAllocatingShiftRestDurations);

                        }
                    }
                }

                // A third rest part of this type throws before any Within test runs.
                List<ShiftRestPart> removeMalformedPartShiftParts = shift.ShiftRestParts.Where(it => it.ShiftRestPartType == ShiftRestPartType.RemoveMalformedPart).ToList();
                if (removeMalformedPartShiftParts.Any())
                {
                    if (removeMalformedPartShiftParts.Count() > 2)
                    {
                        throw new InputParameterValidationException(OperationResultStatus.MultipleShiftRestPartsOfTheGivenTypeHaveBeenDefinedForThisShift);
                    }
                    foreach (var rmps in removeMalformedPartShiftParts)
                    {
                        if (removeMalformedPartShiftParts.Any(new RestPartFourthGroupContext { Reference = rmps }.Within))
                        {
                            throw new InputParameterValidationException(OperationResultStatus.InMoreThanOneShiftRestPartTimeHasBeenUsedTogetherForAnInPointInAllocatingShiftRestDurations);

                        }
                    }
                }

                // This is the same finishing pass as for shift parts: each rest part is written,
                // stamped with the shift's UpdateDate, then validated on its own.
                foreach (var shiftRestPart in shift.ShiftRestParts)
                {
                    shiftRestPart.WriteStandardDateTimeToOriginalFieldsWithException(ConvertToOriginalDate.ConvertToSystemAutomatically);

                    shiftRestPart.UpdateDate = shift.UpdateDate;
                    // A failure here leaves earlier rest parts already written and stamped, but it
                    // cannot affect shift parts, because both methods touch only their own
                    // collection.
                    ValidateShiftRestPart(shiftRestPart);
                }
            }
        }
    }
}
