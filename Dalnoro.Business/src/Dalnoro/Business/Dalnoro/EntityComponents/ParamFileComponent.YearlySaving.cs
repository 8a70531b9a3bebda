/*
 * Handles the yearly and monthly parameter-file records. Monthly values are copied onto a stored
 * record while a fixed list of fields is kept unchanged, and monthly queries are built and
 * narrowed to the related branches when branch restriction is on. Yearly records are added or
 * updated after they pass validation. Each insert or update runs inside a transaction scope
 * together with its log registration. After the scope completes, a second logging step runs, and
 * if it fails, the cache manager is notified and a validation exception carrying the error and
 * entity text is thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.Data;
using System.Linq.Expressions;
using System.Transactions;
using Dalnoro.Business.Shared.Cache;
using System.Data.Entity.SqlServer;
using System.Data.Entity;
using Dalnoro.Common.Predicate;
using MD.PersianDateTime;
using System.Data.SqlClient;
using LinqKit;
using Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class ParamFileComponent
    {
        /// <summary>
        /// Copies the values of the given monthly entity to the stored entity, except the fixed fields.
        /// </summary>
        /// <param name="dbEntity"></param>
        /// <param name="entity"></param>
        private static void CopyMonthlyParameterFields(ParamFileMonthly dbEntity, ParamFileMonthly entity)
        {
            // Property names that are skipped. The same list is passed to both helper calls below,
            // so a name added here is excluded from both steps.
            List<string> exceptionFields = new List<string>();
            exceptionFields.Add("Pw_Path");
            exceptionFields.Add("Afternon_S");
            exceptionFields.Add("ComputerName");
            exceptionFields.Add("ComputerConnectToDevice");
            exceptionFields.Add("Branch_MP");
            exceptionFields.Add("Id");
            exceptionFields.Add("DayProc");
            exceptionFields.Add("MonthProc");
            exceptionFields.Add("InProc");
            exceptionFields.Add("OutProc");
            exceptionFields.Add("EzJobranWithNegaMor");
            exceptionFields.Add("OverTimeActive");

            // This runs on the incoming entity before the copy, so anything it writes into entity
            // is what the next call carries over to dbEntity.
            DalnoroDateAndTimeMethods.WriteStandardDateTimeToOriginalFieldsWithException<ParamFileMonthly>(entity, exceptionFields);
            DalnoroReflectionHelper.OverWriteValuesWithExceptionList<ParamFileMonthly, ParamFileMonthly>(entity, dbEntity, exceptionFields);
        }

        /// <summary>
        /// Builds the ParamFileMonthly query, limited to the related branches when required.
        /// </summary>
        /// <param name="predicate"></param>
        /// <returns></returns>
        private IQueryable<ParamFileMonthly> BuildParamFileMonthlyQuery(ServicePredicateBuilder<ParamFileMonthly> predicate)
        {
            // A null predicate is rejected with the generic status before any query object is
            // created.
            if (predicate == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.Custom_Unexpected_Issue);
            }

            ParamFileMonthlyBusinessObject businessObject;

            // A call made without a current user fails here, before the business object is built.
            Guid? currentUserId = this.DalnoroComponents.CurrentUserId;
            if (!currentUserId.HasValue)
            {
                throw new InputParameterValidationException(OperationResultStatus.Custom_Unexpected_Issue);
            }

            // A new business object is created on this component's Database for every call.
            businessObject = new ParamFileMonthlyBusinessObject(this.Database);

            // When branch restriction is off, the caller's criteria are used unchanged.
            if (!EntityAccessPermissionUtilities.IsBranchRestrictionEnabled())
            {
                return businessObject.GetQueryable(predicate);
            }

            // The branch criteria are joined with And, so only rows that match both the caller's
            // criteria and the branch criteria are returned.
            predicate.Criteria = predicate.Criteria.And(BuildBranchCriteria2());

            return businessObject.GetQueryable(predicate);
        }

        /// <summary>
        /// Get the logs related to ParamFileMonthly table.
        /// </summary>
        /// <param name="predicate"></param>
        /// <returns></returns>
        public List<LogParamFileMonthly> GetParamFileMonthlyLogs(ServicePredicateBuilder<LogParamFileMonthly> predicate)
        {
            // ToList runs the query at once, so the caller receives loaded rows rather than a
            // deferred query.
            return this.GetLogParamFileMonthlyQueryable(predicate).ToList();
        }

        /// <summary>
        /// When entity is new it will stored inside Server database.
        /// please check Branch and Year existance before sending.
        /// </summary>
        /// <param name="entity"></param>
        public ParamFileYearly AddParamFileYearlyWithDalnoroRelatedInformation(ParamFileYearly entity)
        {
            #region Check input parameters

            if (entity == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.Custom_Unexpected_Issue);
            }

            #endregion

            #region Set defualt values

            // Default values are set before validation so the checks below see the filled fields.
            SetRamezanDateFields(entity);

            #endregion

            #region Logical Validation

            ValidateParamFile(entity);

            // The validation and the duplicate check both run before any write, so a failure here
            // leaves the database untouched.
            EnsureNoDuplicateRecord(entity);

            #endregion

            #region Repository functionality

            ParamFileYearly addedEntity;

            // The insert and its log registration share one scope. If either throws, Complete is
            // never reached and the work is not committed.
            using (TransactionScope scope = new TransactionScope(this.DalnoroComponents.GetCurrentTransactionScope()))
            {
                addedEntity = this.Database.DalnoroRepositories.ParamFileYearlyRepository.Insert(entity);

                this.DalnoroComponents.GetLogComponent().RegiesterInsertedMainEntity(this.Database.GetDalnoroDbContext(),addedEntity, ChangeTypesForLog.Insert);
                scope.Complete();
            }

            #endregion
            
            // This step runs after the scope has completed, so a failure here does not undo the
            // stored insert. Instead the cache manager is notified and the error text is rethrown
            // together with the entity text.
            try
            {
                LogParamFileYearlyInsert(addedEntity);
            }
            catch (Exception exc)
            {
                DalnoroModelsCacheManager.Instance.HandleThreadCRUDOccurance();

                throw new InputParameterValidationException(OperationResultStatus.Unexpected_Error_On_MethodWithoutLocalizedMessage,
                                                               string.Format(ExceptionMessages.UnexpectedErrorOnMethod,
                                                                             "ParamFileYearly",
                                                                             exc.ToString(),
                                                                             entity.ToString()));
            }

            return addedEntity;
        }

        /// <summary>
        /// Updates the stored record that has the entity's Branch and Year.
        /// </summary>
        /// <param name="entity"></param>
        public ParamFileYearly UpdateParamFileYearlyWithDalnoroRelatedInformation(ParamFileYearly entity)
        {
            if (entity == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.Custom_Unexpected_Issue);
            }


            ParamFileYearly dbEntity;

            // The record is looked up by BranchCode and Year with an empty include list, and the
            // first match is taken. No match ends the call with
            // CantFindTheRelatedRecordForGivenParameters.
            var obj = QueryParamFiles(row => row.BranchCode == entity.BranchCode && row.Year == entity.Year, new List<string>()).FirstOrDefault();
            if (obj == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.CantFindTheRelatedRecordForGivenParameters);
            }

            dbEntity = obj;

            // The incoming values are copied onto the loaded record, so validation and the update
            // both work on the stored object with the new values.
            CopyYearlyValuesExceptKeys(dbEntity, entity);

            #region Logical Validation

            // Validation is applied to dbEntity, not to the incoming entity, so it checks the
            // merged result.
            ValidateParamFile(dbEntity);

            EnsureRecordExists(dbEntity);

            #endregion

            #region Repository functionality

            ParamFileYearly updatedEntity;

            // As in the add path, the update and its log registration are committed only when
            // Complete is reached.
            using (TransactionScope scope = new TransactionScope(this.DalnoroComponents.GetCurrentTransactionScope()))
            {
                updatedEntity = this.Database.DalnoroRepositories.ParamFileYearlyRepository.Update(dbEntity);

                this.DalnoroComponents.GetLogComponent().RegiesterInsertedMainEntity(this.Database.GetDalnoroDbContext(),updatedEntity, ChangeTypesForLog.Update);
                scope.Complete();
            }

            #endregion
            
            // This runs after the commit. A failure here does not roll back the update; it
            // triggers the cache notification and an exception that carries the incoming entity's
            // text.
            try
            {
                LogParamFileYearlyRemove(updatedEntity);
            }
            catch (Exception exc)
            {
                DalnoroModelsCacheManager.Instance.HandleThreadCRUDOccurance();

                throw new InputParameterValidationException(OperationResultStatus.Unexpected_Error_On_MethodWithoutLocalizedMessage,
                                                               string.Format(ExceptionMessages.UnexpectedErrorOnMethod,
                                                                             "ParamFileYearly",
                                                                             exc.ToString(),
                                                                             entity.ToString()));
            }

            return updatedEntity;
        }
    }
}
