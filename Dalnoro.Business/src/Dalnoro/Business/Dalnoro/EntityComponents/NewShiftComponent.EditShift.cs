/*
 * Edits an existing shift and reconciles its three child collections (shift parts, rest parts and
 * overtimes) against the ones in the request. The request is first recalculated and validated. The
 * shift that ShiftQuery returns for the request's number is then overwritten with the request's
 * values. Each child list is split three ways: items with id 0 are copied onto fresh objects tied
 * to that shift; items with a known id are overwritten on the matching existing item, with some
 * fields protected; existing items the request no longer lists form a third group. All nine lists
 * go to the repository in one new transaction, together with an update log entry. The status flag
 * is registered only after that transaction completes.
 */
using ServiceShared.ServiceLayerShared;
namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Transactions;

    using global::Dalnoro.Business.Shared.Components;
    using global::Dalnoro.Data.Repositories;
    using global::Dalnoro.ServiceShared.Dto.Dalnoro;
    using global::Dalnoro.SharedConcepts.DalnoroDefinitions;
    using global::Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;

    using LinqKit;

    #endregion

    public partial class NewShiftComponent : NewBaseComponent
    {
        /// <summary>
        /// Returns the loaded shift after the request's values are merged into it, not the entity
        /// passed in.
        /// </summary>
        public NewShift EditShift(NewShift entity)
        {
            if (entity == null)
            {throw new InputParameterValidationException(OperationResultStatus.InsufficientParameter, ErrorResources.IncorrectRequest);}

            // Recalculation runs first, so ValidateShift checks the entity with its recalculated
            // parts.
            RecalculateShiftParts(entity);
            ValidateShift(entity);
            // Only the first match is used, and a null result means no shift exists with that
            // number, which is reported with the number appended.
            var overlappingShift =
                ShiftQuery(new List<short>() { entity.Shift_No }).FirstOrDefault();
            if (overlappingShift == null)
            {
                throw new BusinessException(
                    OperationResultStatus.NotFound,
                    ErrorResources.AdjacentShiftNotFound
                    + ", " + entity.Shift_No);
            }

            // From here the two objects diverge. ValidateNewShift and NoOpShiftCheck inspect the
            // merged loaded shift, while the three part validations below inspect the request
            // entity.
            OverwriteShiftExceptFields(overlappingShift, entity);
            ValidateNewShift(overlappingShift);
            NoOpShiftCheck(overlappingShift);


            ValidateShiftParts(entity);
            ValidateRestParts(entity);
            ValidateOverTimes(entity);

            // Holds the buckets later passed to the repository: new parts, updated existing parts,
            // and existing parts absent from the request. A null request list is treated as empty,
            // so every existing part lands in the third bucket.
            var insertedShiftParts = new List<NewShiftPart>();
            var restovrWrittenShiftPart = new List<NewShiftPart>();
            var updatedparts = new List<NewShiftPart>();
            var newParts = new List<NewShiftPart>();

            if (entity.NewShiftPartList != null)
            {
                newParts = entity.NewShiftPartList.ToList();
            }

            // Example: the request has parts numbered 0 and 5 and the loaded shift has 5 and 7.
            // Then 0 is inserted, 5 is updated and 7 is collected as absent.
            foreach (var item in newParts)
            {
                var item1 = item;

                if (item.ShiftPart_No == 0)
                {
                    // A new part is copied onto a fresh object and bound to the loaded shift's
                    // number, so whatever Shift_No the request carried is ignored.
                    var newAddnew = new NewShiftPart();
                    DalnoroReflectionHelper.OverWriteAllValues(item1, newAddnew);
                    newAddnew.Shift_No = overlappingShift.Shift_No;
                    insertedShiftParts.Add(newAddnew);
                }
                else
                {
                    // A nonzero number must match a part of the loaded shift; an unknown one
                    // throws before anything is written.
                    var exiting =
                        overlappingShift.NewShiftPartList.FirstOrDefault(
                            shiftPart => shiftPart.ShiftPart_No == item.ShiftPart_No);
                    if (exiting != null)
                    {
                        // Shift_No, DelayTime and HurryTime keep the existing part's values; every
                        // other property is taken from the request.
                        var exceptedprop = new List<string>();
                        exceptedprop.Add(

                            StringUtility.GetPropertyName<NewShiftPart>(item11 => item11.Shift_No));
                        exceptedprop.Add(
                            StringUtility.GetPropertyName<NewShiftPart>(item12 => item12.DelayTime));
                        exceptedprop.Add(
                            StringUtility.GetPropertyName<NewShiftPart>(item13 => item13.HurryTime));

                        DalnoroReflectionHelper.OverWriteValuesWithExceptionList(item1, exiting, exceptedprop);
                        updatedparts.Add(exiting);
                    }
                    else
                    {
                        throw new BusinessException(
                            OperationResultStatus.NotFound,

                            ErrorResources.ShiftPartDefinitionNotFound + ", " + item.ShiftPart_No);
                    }
                }
            }

            // Collects existing parts whose number appears nowhere in the request list.
            foreach (var item in overlappingShift.NewShiftPartList)
            {
                var item1 = item;
                if (
                    newParts.All(
                        shiftparts1 => shiftparts1.ShiftPart_No != item1.ShiftPart_No))
                {
                    restovrWrittenShiftPart.Add(item1);
                }
            }

            // Rest parts follow the same insert, update and absent split, keyed by
            // ShiftRestPart_No, with only Shift_No protected on update.
            var restparts = new List<NewShiftRestPart>();
            var updatedrestparts = new List<NewShiftRestPart>();
            var newrestashiftparts = new List<NewShiftRestPart>();
            var overwrittenrestparts = new List<NewShiftRestPart>();

            if (entity.newShiftRestPartList != null)
            {
                newrestashiftparts = entity.newShiftRestPartList.ToList();
            }

            foreach (var item in newrestashiftparts)
            {
                var item1 = item;

                if (item.ShiftRestPart_No == 0)
                {
                    var newAddnew = new NewShiftRestPart();

                    DalnoroReflectionHelper.OverWriteAllValues(item1, newAddnew);
                    newAddnew.Shift_No = overlappingShift.Shift_No;
                    restparts.Add(newAddnew);
                }
                else
                {
                    var exiting =
                        overlappingShift.newShiftRestPartList.FirstOrDefault(
                            shiftPart => shiftPart.ShiftRestPart_No == item.ShiftRestPart_No);
                    if (exiting != null)
                    {
                        var exceptedprop = new List<string>();
                        exceptedprop.Add(

                            StringUtility.GetPropertyName<NewShiftRestPart>(item11 => item11.Shift_No));


                        DalnoroReflectionHelper.OverWriteValuesWithExceptionList(item1, exiting, exceptedprop);
                        updatedrestparts.Add(exiting);
                    }
                    else
                    {
                        throw new BusinessException(
                            OperationResultStatus.NotFound,

                            ErrorResources.ShiftRestPartDefinitionNotFound + ", "
                            + item.ShiftRestPart_No);
                    }
                }
            }

            // Existing rest parts not named in the request are gathered for the repository.
            foreach (var item in overlappingShift.newShiftRestPartList)
            {
                var item1 = item;
                if (
                    newrestashiftparts.All(
                        shiftparts1 => shiftparts1.ShiftRestPart_No != item1.ShiftRestPart_No))
                {
                    overwrittenrestparts.Add(item1);
                }
            }

            // Overtimes repeat the pattern, keyed by ShiftOverTime_ID, with only Shift_No
            // protected on update.
            var overTimeList = new List<NewShiftOverTime>();
            var updatedOverTimeList = new List<NewShiftOverTime>();
            var newOvertimeList = new List<NewShiftOverTime>();
            var overwrittenovertimeList = new List<NewShiftOverTime>();

            if (entity.NewShiftOverTimeList != null)
            {
                newOvertimeList = entity.NewShiftOverTimeList.ToList();
            }

            foreach (var item in newOvertimeList)
            {
                var item1 = item;

                if (item.ShiftOverTime_ID == 0)
                {
                    var newAddnew = new NewShiftOverTime();
                    DalnoroReflectionHelper.OverWriteAllValues(item1, newAddnew);
                    newAddnew.Shift_No = overlappingShift.Shift_No;
                    overTimeList.Add(newAddnew);
                }
                else
                {
                    var exiting =
                        overlappingShift.NewShiftOverTimeList.FirstOrDefault(
                            overtimeitem => overtimeitem.ShiftOverTime_ID == item.ShiftOverTime_ID);
                    if (exiting != null)
                    {
                        var exceptedprop = new List<string>();
                        exceptedprop.Add(
                            StringUtility.GetPropertyName<NewShiftOverTime>(item11 => item11.Shift_No));


                        DalnoroReflectionHelper.OverWriteValuesWithExceptionList(item1, exiting, exceptedprop);
                        updatedOverTimeList.Add(exiting);
                    }
                    else
                    {
                        throw new BusinessException(
                            OperationResultStatus.NotFound,

                            ErrorResources.ShiftOverTimeDefinitionNotFound + ", "
                            + item.ShiftOverTime_ID);
                    }
                }
            }

            // Existing overtimes with an ID missing from the request are gathered here.
            foreach (var item in overlappingShift.NewShiftOverTimeList)
            {
                var item1 = item;
                if (
                    newOvertimeList.All(
                        shiftparts1 => shiftparts1.ShiftOverTime_ID != item1.ShiftOverTime_ID))
                {
                    overwrittenovertimeList.Add(item1);
                }
            }

            // The log repository is obtained before the transaction opens, so only the two writes
            // run inside it.
            var logShiftRepository = GetLogShiftRepository();


            // RequiresNew starts a transaction separate from any ambient one. If either the edit
            // or the log call throws, Complete is skipped and both are rolled back together.
            using (var scop = new TransactionScope(TransactionScopeOption.RequiresNew))
            {
                shiftRepository.EditShift(
                        overlappingShift,
                        insertedShiftParts,
                        updatedparts,
                        restovrWrittenShiftPart,
                        restparts,
                        updatedrestparts,
                        overwrittenrestparts,

                        overTimeList,
                        updatedOverTimeList,
                        overwrittenovertimeList
                        );
                logShiftRepository.LogShiftState(
                    overlappingShift.Shift_No,
                    StaticMembers.GetCurrentUserName(this),
                    ChangeTypesForLog.Update);


                // Marks the scope for commit; the commit itself happens when the using block
                // disposes it.
                scop.Complete();
            }

            // Flag registration runs after the commit, so a failure here leaves the edit saved.
            // The failure is logged and rethrown as a NotSpreaded business exception carrying the
            // shift number.
            try
            {
                RegisterStatusFlag(overlappingShift.Shift_No);
            }
            catch (Exception e)
            {
                ExceptionUtility.Log(GetCurrentMethod());
                throw new BusinessException(
                             OperationResultStatus.NotSpreaded,
                            ExceptionUtility.WrapException(GetCurrentMethod(), "NewShift", e, entity.Shift_No));

            }

            // The caller receives the merged object that was passed to the repository.
            return overlappingShift;
        }
    }
}
