/*
 * Updates a stored shift and its three child collections (shift parts, rest parts and overtime
 * entries) in one transaction. The incoming entity is recalculated and checked, and the stored
 * shift is loaded with its children. The request's scalar values are then copied onto the stored
 * shift. Each child collection in the request is split three ways: new rows with Id 0, edited rows
 * matched to stored children by Id, and stored children the request no longer lists. The business
 * object turns these nine lists into SQL text, which is joined with an update log entry, run as
 * one command and followed by a summary flag update.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject;
using System.Transactions;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class ShiftComponent : BaseComponent
    {
        #region Methods

        #region Edits
        /// <summary>
        /// Returns the merged stored entity, not the argument. Throws
        /// InputParameterValidationException for null input, for a shift number that is not stored,
        /// or for a child Id the stored shift does not have.
        /// </summary>
        public Shift EditShift(Shift entity)
        {
            if (entity == null)
                throw new InputParameterValidationException(OperationResultStatus.WebServiceNullParameter);

            // Recalculation and the first check both work on the request entity, before anything
            // is read from the database.
            RecalculateShift(entity);
            ValidateShiftForDelete(entity);

            short shiftNo = entity.Shift_No;

            // The three child navigations are included so that the matching loops below can search
            // the stored children by Id in memory.
            List<string> includeList = new List<string>();
            includeList.Add("ShiftParts");
            includeList.Add("ShiftOverTimes");
            includeList.Add("ShiftRestParts");
            var entityFromDB = GetShiftByNoGuarded(shiftNo, includeList);
            if (entityFromDB == null)
                throw new InputParameterValidationException(OperationResultStatus.WebServiceEntityNotFound, GeneralMessagesResource.EntityNotExistInDataBase
                     + entity.Shift_No);

            // This is the same object as entityFromDB, not a copy, so every write below changes
            // the loaded stored shift.
            Shift entityFromRequest = entityFromDB;

            // Scalar values from the request land on the stored shift here, so the shift-level
            // validation that follows sees the merged result.
            CopyShiftExceptBranchAndOverTime(entityFromRequest, entity);

            #region EntityValidation
            // Only shift-level validation uses the merged entity; the three child validators check
            // the request's own collections.
            ValidateShift(entityFromRequest);
            ValidateShiftParts(entity);
            ValidateShiftRestParts(entity);
            ValidateOverTimeEntries(entity);
            #endregion

            #region shift parts
            List<ShiftPart> shiftParts = new List<ShiftPart>();
            List<ShiftPart> shiftPartsEdited = new List<ShiftPart>();
            List<ShiftPart> shiftPartsAdd = new List<ShiftPart>();
            List<ShiftPart> shiftPartsRequest = new List<ShiftPart>();

            if (entity.ShiftParts != null)
                shiftPartsRequest = entity.ShiftParts.ToList();

            // An Id of 0 marks a new part. It is copied into a fresh object, and Shift_No is then
            // set from the stored shift, which replaces any value sent by the client.
            foreach (var item in shiftPartsRequest)
            {
                if (item.Id == 0)
                {
                    ShiftPart shiftPart = new ShiftPart();

                    DalnoroReflectionHelper.OverWriteAllValues(item, shiftPart);
                    shiftPart.Shift_No = entityFromRequest.Shift_No;
                    shiftPartsAdd.Add(shiftPart);
                    continue;
                }
                else
                {
                    // A non-zero Id must belong to the stored shift. For example, request Id 7
                    // against stored Ids 3 and 5 throws EntityNotFound with "7" appended to the
                    // message.
                    var existShiftPart = entityFromRequest.ShiftParts.FirstOrDefault(a => a.Id == item.Id);
                    if (existShiftPart != null)
                    {
                        // During an edit, Shift_No, DelayTime and HurryTime keep their stored
                        // values, and every other property comes from the request.
                        var exceptionlist = new List<string>();
                        exceptionlist.Add("Shift_No");
                        exceptionlist.Add("DelayTime");
                        exceptionlist.Add("HurryTime");

                        DalnoroReflectionHelper.OverWriteValuesWithExceptionList(item, existShiftPart, exceptionlist);
                        shiftPartsEdited.Add(existShiftPart);
                    }
                    else
                        throw new InputParameterValidationException(OperationResultStatus.WebServiceEntityNotFound,
                            GeneralMessagesResource.EntityNotExistInDataBase
                         + item.Id);
                }

            }

            // Stored parts whose Id appears nowhere in the request go into shiftParts. For
            // example, stored Ids 3 and 5 with request Ids 0 and 5 give one new part, edited part
            // 5, and shiftParts holding part 3.
            foreach (var item in entityFromRequest.ShiftParts)
            {
                var shiftPart = shiftPartsRequest.All(a => a.Id != item.Id);
                if (shiftPart)
                {
                    shiftParts.Add(item);
                }

            }
            #endregion

            #region rest parts
            // Rest parts follow the same three-way split, but only Shift_No is protected when an
            // existing row is edited.
            List<ShiftRestPart> shiftRestParts = new List<ShiftRestPart>();
            List<ShiftRestPart> shiftRestPartsEdited = new List<ShiftRestPart>();
            List<ShiftRestPart> shiftRestPartsAdd = new List<ShiftRestPart>();
            List<ShiftRestPart> shiftRestPartsRequest = new List<ShiftRestPart>();

            if (entity.ShiftRestParts != null)
                shiftRestPartsRequest = entity.ShiftRestParts.ToList();

            foreach (var item in shiftRestPartsRequest)
            {
                if (item.Id == 0)
                {
                    ShiftRestPart shiftRestPart = new ShiftRestPart();
                    DalnoroReflectionHelper.OverWriteAllValues(item, shiftRestPart);
                    shiftRestPart.Shift_No = entityFromRequest.Shift_No;
                    shiftRestPartsAdd.Add(shiftRestPart);
                    continue;
                }
                else
                {
                    var existShiftRestPart = entityFromRequest.ShiftRestParts.FirstOrDefault(a => a.Id == item.Id);
                    if (existShiftRestPart != null)
                    {
                        var exceptionlist = new List<string>();
                        exceptionlist.Add("Shift_No");


                        DalnoroReflectionHelper.OverWriteValuesWithExceptionList(item, existShiftRestPart, exceptionlist);
                        shiftRestPartsEdited.Add(existShiftRestPart);
                    }
                    else
                        throw new InputParameterValidationException(OperationResultStatus.WebServiceEntityNotFound,
                            GeneralMessagesResource.EntityNotExistInDataBase
                         + item.Id);
                }

            }

            foreach (var item in entityFromRequest.ShiftRestParts)
            {
                var shiftRestPart = shiftRestPartsRequest.All(a => a.Id != item.Id);
                if (shiftRestPart)
                {
                    shiftRestParts.Add(item);
                }

            }
            #endregion

            #region shift over time

            // Overtime entries use the same pattern, again keeping only Shift_No from the stored
            // row.
            List<ShiftOverTime> shiftOverTimes = new List<ShiftOverTime>();
            List<ShiftOverTime> shiftOverTimesEdited = new List<ShiftOverTime>();
            List<ShiftOverTime> shiftOverTimesAdd = new List<ShiftOverTime>();
            List<ShiftOverTime> shiftOverTimesRequest = new List<ShiftOverTime>();

            if (entity.ShiftOverTimes != null)
                shiftOverTimesRequest = entity.ShiftOverTimes.ToList();

            foreach (var item in shiftOverTimesRequest)
            {
                if (item.Id == 0)
                {
                    ShiftOverTime shiftOverTime = new ShiftOverTime();
                    DalnoroReflectionHelper.OverWriteAllValues(item, shiftOverTime);
                    shiftOverTime.Shift_No = entityFromRequest.Shift_No;
                    shiftOverTimesAdd.Add(shiftOverTime);
                    continue;
                }
                else
                {
                    var existShiftOverTime = entityFromRequest.ShiftOverTimes.FirstOrDefault(a => a.Id == item.Id);
                    if (existShiftOverTime != null)
                    {
                        var exceptionlist = new List<string>();
                        exceptionlist.Add("Shift_No");

                        DalnoroReflectionHelper.OverWriteValuesWithExceptionList(item, existShiftOverTime, exceptionlist);
                        shiftOverTimesEdited.Add(existShiftOverTime);
                    }
                    else
                        throw new InputParameterValidationException(OperationResultStatus.WebServiceEntityNotFound,
                            GeneralMessagesResource.EntityNotExistInDataBase
                         + item.Id);
                }

            }

            foreach (var item in entityFromRequest.ShiftOverTimes)
            {
                var shiftOverTime = shiftOverTimesRequest.All(a => a.Id != item.Id);
                if (shiftOverTime)
                {
                    shiftOverTimes.Add(item);
                }

            }

            #endregion

            // The scope option comes from GetCurrentScopeOption, so whether this joins an ambient
            // transaction depends on that method.
            TransactionScope edititngScope =
                   new TransactionScope(GetCurrentScopeOption());

            try
            {

                LogShiftBusinessObject businessObjectLogShift = new LogShiftBusinessObject(dalnoro_Entities, User);
                ShiftBusinessObject businessObject = new ShiftBusinessObject(dalnoro_Entities);

                StringBuilder plainTextBuilder = new StringBuilder();
                // The nine lists are passed in the order added, edited, then
                // stored-but-not-requested, for shift parts, rest parts and overtime in turn; the
                // returned text becomes the first part of the combined SQL.
                plainTextBuilder.AppendLine(businessObject.AddComplexEntity(entityFromRequest, shiftPartsAdd, shiftPartsEdited, shiftParts, 
                    shiftRestPartsAdd,shiftRestPartsEdited,shiftRestParts,shiftOverTimesAdd,shiftOverTimesEdited,shiftOverTimes));


                // The log text is built from the request entity, not from the merged stored one.
                plainTextBuilder.AppendLine(businessObjectLogShift.LogShift(entity, ChangeTypesForLog.Update));


                string plainText = plainTextBuilder.ToString();

                // Both pieces of SQL run in a single command. Complete is reached only if the
                // command does not throw.
                int log_Shift_ID = dalnoro_Entities.Database.ExecuteSqlCommand(plainText);
                edititngScope.Complete();
            }
            finally
            {
                // Disposing a scope that was never completed rolls back the shift update and the
                // log together.
                if (edititngScope != null)
                    edititngScope.Dispose();
            }


            try
            {
                // This runs after the transaction is committed and outside it. A failure here is
                // logged by method name and rethrown as an application exception, but the
                // committed edit stays in place.
                SetSummaryBreakFlag(entityFromRequest.Shift_No);
            }
            catch (Exception ex)
            {
                _log.LogString(System.Reflection.MethodInfo.GetCurrentMethod().Name);
                throw new InputParameterValidationException(OperationResultStatus.WebServiceApplicationException, string.Format(EnglishToPersianLanguageResource.SomethingWentWrong,
                    "Shift", ex.Message, entity.Shift_No));
            }

            // The caller gets the stored shift carrying the merged values.
            return entityFromRequest;


        }
        #endregion
        #endregion
    }
}
