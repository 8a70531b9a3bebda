using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Transactions;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.Data.CustomValidation;
using Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using ServiceShared;
using LinqKit;
using Singletons;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    // Another version of this component, moved unchanged: adding, editing and deleting a type read
    // the CardexAutoIncType/CardexAutoIncValue columns (this version's EmpType has neither), the
    // business object's InsertEmpType/UpdateEmpType/DeleteEmpType, a LogEntityChangeBatchComponent
    // and a TransactionOption that stand nowhere.
    public partial class EmpTypeComponent
    {
        /// <summary>
        /// Adds an Entity EmpType to the database
        /// </summary>
        /// <param name="entity">The Entity Instance</param>
        /// <returns></returns>
        public EmpType AddEmpType(EmpType entity)
        {
            // Defaults must be filled in before validation, because validation and the counter
            // calculation read these fields.
            InitializeAutoIncrementFields(entity);
            ValidateOutputBeforeDatabase(entity);
            ValidateInputBeforeDatabase(entity);
            // The counter is computed after InitializeAutoIncrementFields, so it reads the reset
            // fields as already defaulted for the chosen CardexAutoIncType rather than the raw
            // caller values.
            entity.CardexAutoIncValue = getCardexAutoIncrementIntegerRepresentation(entity); //CardexAutoIncValue must be set here instead of buisness object becasue of authrization check

            using (var accountComponent = new AccountComponent(Database, SharedParameter))
            {
                // BranchCode always comes from the current user's cache, and any value the caller
                // sent is overwritten.
                entity.BranchCode = accountComponent.GetUserCache().BranchCode;
            }
           
            EmpType result;
            // The insert and its log entry share one transaction; if logging throws, Complete is
            // not reached and the insert is rolled back.
            using (var transaction = new TransactionScope(TransactionOption))
            {
                result = EmpTypeBusinessObject.InsertEmpType(entity);

                //Write to ActionLog
                new LogEntityChangeBatchComponent(Database, SharedParameter).InsertNewLog(result, ChangeTypesForLog.Insert);

                transaction.Complete();
            }
            return result;
        }

        /// <summary>
        /// Updates an EmpType and its properties in database.
        /// </summary>
        /// <param name="entity">The entity EmpType to be updated</param>
        /// <returns></returns>
        public EmpType UpdateEmpType(EmpType entity)
        {
            // The stored record is loaded first and the incoming values are copied onto it, so
            // fields in the exception list keep their stored values.
            var prevEntity = FindEmpType(entity.EmpType_No);
            if (prevEntity == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.UpdatedRecordNotFound, string.Format("EmpType {0} for update not found", entity.EmpType_No));
            }

            // This is the same tracked instance as prevEntity, not a copy.
            var changedEntity = prevEntity;
            OverWriteEntityReplaceChangedValues(changedEntity, entity);
            ValidateOutputBeforeDatabase(changedEntity);
            
            // The counter is recalculated from the merged entity, so it follows the stored reset
            // fields whenever incoming ones were skipped.
            changedEntity.CardexAutoIncValue = getCardexAutoIncrementIntegerRepresentation(changedEntity); //CardexAutoIncValue must be set here in addition to business object becasue of authrization check

            EmpType result;
            using (var transaction = new TransactionScope(TransactionOption))
            {
                result = EmpTypeBusinessObject.UpdateEmpType(changedEntity);

                //Write to ActionLog
                new LogEntityChangeBatchComponent(Database, SharedParameter).InsertNewLog(result, ChangeTypesForLog.Update);

                transaction.Complete();
            }
            return result;
        }

        /// <summary>
        /// Deletes an EmpType from the database.
        /// </summary>
        /// <param name="empTypeNumber">The number of the EmpType to be deleted</param>
        public void DeleteEmpType(Int32 empTypeNumber)
        {
            // Protected numbers are rejected before any lookup, so a protected number is refused
            // even if no record with it exists.
            if (ConstEmpTypeNumbers.Contains(empTypeNumber))
            {
                throw new InputParameterValidationException(OperationResultStatus.EntityIsProtectedAgainstDeletion, string.Format("EmpType {0} is protected against deletion", empTypeNumber));
            }

            var entity = FindEmpType(empTypeNumber);
            if (entity == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.DeleteRecordNotFound, string.Format("EmpType {0} for delete not found", empTypeNumber));
            }
        

            using (var transaction = new TransactionScope(TransactionOption))
            {
                //Write to ActionLog
                new LogEntityChangeBatchComponent(Database, SharedParameter).InsertNewLog(entity, ChangeTypesForLog.Delete);
                EmpTypeBusinessObject.DeleteEmpType(entity);

                transaction.Complete();
            }
        }

        private static void InitializeAutoIncrementFields(EmpType entity)
        {
            // Zero means no per-day input type was given, so the input type and the per-day time
            // both get defaults.
            if (entity.AutoIncPerDayInputType == 0)
            {
                entity.AutoIncPerDayInputType = (byte)EmbeddedDataReader.ReadInt32(87816);
                entity.AutoIncPerDayTime = EmbeddedDataReader.ReadInt32(87820);
            }

            // Reset fields that do not belong to the chosen reset type are forced to fixed values,
            // so unused settings are not stored from caller input.
            switch (entity.CardexAutoIncType)
            {
                case CardexAutoIncTypeEnumeration.Daily:
                    entity.AutoIncPerMonthDay = EmbeddedDataReader.ReadInt32(87828);
                    entity.AutoIncPerMonthTime = EmbeddedDataReader.ReadInt32(87832);
                    entity.AutoIncPerYearDay = EmbeddedDataReader.ReadInt32(87836);
                    entity.AutoIncPerYearTime = EmbeddedDataReader.ReadInt32(87840);
                    break;
                case CardexAutoIncTypeEnumeration.Monthly:
                    entity.AutoIncPerYearDay = EmbeddedDataReader.ReadInt32(87844);
                    entity.AutoIncPerYearTime = EmbeddedDataReader.ReadInt32(87848);
                    entity.AutoIncPerDayTime = EmbeddedDataReader.ReadInt32(87852);
                    break;
                case CardexAutoIncTypeEnumeration.Yearly:
                    entity.AutoIncPerMonthDay = EmbeddedDataReader.ReadInt32(87856);
                    entity.AutoIncPerMonthTime = EmbeddedDataReader.ReadInt32(87860);
                    entity.AutoIncPerDayTime = EmbeddedDataReader.ReadInt32(87864);
                    break;
            }

            DalnoroDateAndTimeMethods.WriteStandardDateTimeToOriginalFieldsWithException(entity, null);
        }

        private static void OverWriteEntityReplaceChangedValues(EmpType prevEntity, EmpType entity)
        {
            var exceptionList = new List<string> { "BranchCode" };
            // For this one EmpType number the Title is kept from the stored record, so an update
            // cannot rename it.
            if (entity.EmpType_No == EmbeddedDataReader.ReadInt32(87868))
            {
                exceptionList.Add("Title");
            }
            // When AutoIncPerDayInputType is zero, every reset field is kept from the stored
            // record instead of being overwritten by the incoming values.
            if (entity.AutoIncPerDayInputType == 0)
            {
                exceptionList.Add("AutoIncPerMonthDay");
                exceptionList.Add("AutoIncPerMonthTime");
                exceptionList.Add("AutoIncPerYearDay");
                exceptionList.Add("AutoIncPerYearTime");
                exceptionList.Add("AutoIncPerDayTime");
                exceptionList.Add("AutoIncPerDayInputType");
            }

            // Only the reset fields that belong to the chosen reset type are copied; fields of the
            // other types keep their stored values. The same name can be added twice, for example
            // with input type zero and Daily together.
            switch (entity.CardexAutoIncType)
            {
                case CardexAutoIncTypeEnumeration.Daily:
                    exceptionList.Add("AutoIncPerMonthDay");
                    exceptionList.Add("AutoIncPerMonthTime");
                    exceptionList.Add("AutoIncPerYearDay");
                    exceptionList.Add("AutoIncPerYearTime");
                    break;
                case CardexAutoIncTypeEnumeration.Monthly:
                    exceptionList.Add("AutoIncPerDayTime");
                    exceptionList.Add("AutoIncPerYearDay");
                    exceptionList.Add("AutoIncPerYearTime");
                    break;
                case CardexAutoIncTypeEnumeration.Yearly:
                    exceptionList.Add("AutoIncPerDayTime");
                    exceptionList.Add("AutoIncPerMonthDay");
                    exceptionList.Add("AutoIncPerMonthTime");
                    break;
            }

            // Date and time fields are normalised on the incoming entity before copying, with the
            // same exception list, so skipped fields are not touched.
            DalnoroDateAndTimeMethods.WriteStandardDateTimeToOriginalFieldsWithException(entity, exceptionList);
            // BranchCode is always in the exception list, so an update never moves a record to
            // another branch.
            DalnoroReflectionHelper.OverWriteValuesWithExceptionList(entity, prevEntity, exceptionList);
        }

        private static int getCardexAutoIncrementIntegerRepresentation(EmpType entity)
        {
            // This default is returned unchanged when CardexAutoIncType matches none of the three
            // cases.
            int result = EmbeddedDataReader.ReadInt32(87876);
            switch (entity.CardexAutoIncType)
            {
                case CardexAutoIncTypeEnumeration.Daily:
                    int[] timeParts = DalnoroDateAndTimeMethods.GetHourAndMinute(entity.AutoIncPerDayTime);
                    int minutes = timeParts[EmbeddedDataReader.ReadInt32(87884)];
                    // Daily value is built from the hour and minute parts of AutoIncPerDayTime,
                    // with the hour part scaled and the minute part added.
                    result = timeParts[EmbeddedDataReader.ReadInt32(87888)] * EmbeddedDataReader.ReadInt32(87892) + minutes;
                    break;
                case CardexAutoIncTypeEnumeration.Monthly:
                    // Monthly value combines the reset day and time of the month and then scales
                    // them. The multiply happens before the integer divide, so any remainder is
                    // truncated only once at the end; reordering them would change the stored
                    // number.
                    result = (entity.AutoIncPerMonthDay * EmbeddedDataReader.ReadInt32(87896) + entity.AutoIncPerMonthTime) * EmbeddedDataReader.ReadInt32(87900) / EmbeddedDataReader.ReadInt32(87904);
                    break;
                case CardexAutoIncTypeEnumeration.Yearly:
                    result = (entity.AutoIncPerYearDay * EmbeddedDataReader.ReadInt32(87908) + entity.AutoIncPerYearTime) * EmbeddedDataReader.ReadInt32(87912) / EmbeddedDataReader.ReadInt32(87916);
                    break;
            }
            return result;
        }
    }
}
