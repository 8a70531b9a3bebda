/*
 * Turns a ParamFileYearly entity into a LogParamFileYearly audit row: the entity's values are
 * copied, FiscalYear is set again from the source, and the requesting user, application, time and
 * change type are added. The constructor validates the shared parameters once, so both methods can
 * call RequiredValue on them. InsertLog and AddLog build the same row and differ only in their
 * final call, Insert or base.Log. Both return silently when logging is disabled.
 */
using System;
using System.Data.Entity;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared;
using ServiceShared.EntityFrameworkBase;
using ServiceShared.ServiceLayerShared;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;

namespace Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject
{
    public class LogParamFileYearlyBusinessObject : BaseBusinessObject<LogParamFileYearly, int>
    {
        /// <summary>
        /// Request context supplying the audit fields; its UserId and ApplicationRequester were
        /// checked to have values at construction.
        /// </summary>
        private readonly SharedParameters sharedParamteres;

        public LogParamFileYearlyBusinessObject(DalnoroEntities context, SharedParameters sharedParamteres)
            : base(context)
        {
            // Checks run in order: null parameters first, then a missing user, then a missing
            // application; only the first failure is thrown.
            if (sharedParamteres == null)
                throw new InputParameterValidationException(OperationResultStatus.SharedParametersIsNull, OperationResultStatus.ParameterValueIsNull);

            if (!sharedParamteres.UserId.HasValue)
                throw new InputParameterValidationException(OperationResultStatus.UserIdIsNull);

            if (!sharedParamteres.ApplicationRequester.HasValue)
                throw new InputParameterValidationException(OperationResultStatus.ApplicationIdIsNull);

            this.sharedParamteres = sharedParamteres;

        }

        #region BaseBusinessObject

        protected override string IdentifierColumnName
        {
            get { return "Id"; }
        }

        #endregion BaseBusinessObject

        #region IBusinessObjectSpecific

        public void InsertLog(ParamFileYearly entity, ChangeTypesForLog changeType)
        {
            // Tested before the null check, so a disabled log ignores even a null entity.
            if (SharedLogValues.IsNotEnabled())
                return;

            if (entity == null)
                throw DalnoroLog.MakeWarning(OperationResultStatus.ParameterValueIsNull);

            var logParamFileYearly = entity.OverWriteAllValues<ParamFileYearly, LogParamFileYearly>();
            // FiscalYear is copied explicitly after OverWriteAllValues, so the log row always
            // carries the source entity's year.
            logParamFileYearly.FiscalYear = entity.FiscalYear;

            //مشخصات لاگ
            logParamFileYearly.UserId = sharedParamteres.UserId.RequiredValue();
            logParamFileYearly.ApplicationId = (int)sharedParamteres.ApplicationRequester.RequiredValue();
            logParamFileYearly.DateTimeChanged = SharedDateAndTime.GetDateTimeNow();
            // TimeChangeSeconds depends on RequestStartDateTime, while DateTimeChanged is taken
            // without it.
            logParamFileYearly.TimeChangeSeconds = SharedDateAndTime.GetTimeNow(sharedParamteres.RequestStartDateTime);
            logParamFileYearly.ChangeType = (short)changeType;
            logParamFileYearly.BatchId = string.Empty;

            // Ending with Insert is the only point where this method differs from AddLog.
            Insert(logParamFileYearly);
        }

        /// <summary>
        /// Builds the same row as InsertLog, including the explicit FiscalYear copy, and differs
        /// only in the final call.
        /// </summary>
        public void AddLog(ParamFileYearly entity, ChangeTypesForLog changeType)
        {
            if (SharedLogValues.IsNotEnabled())
                return;

            if (entity == null)
                throw DalnoroLog.MakeWarning(OperationResultStatus.ParameterValueIsNull);

            var logParamFileYearly = entity.OverWriteAllValues<ParamFileYearly, LogParamFileYearly>();
            logParamFileYearly.FiscalYear = entity.FiscalYear;
            logParamFileYearly.UserId = sharedParamteres.UserId.RequiredValue();
            logParamFileYearly.ApplicationId = (int)sharedParamteres.ApplicationRequester.RequiredValue();

            logParamFileYearly.DateTimeChanged = SharedDateAndTime.GetDateTimeNow();
            logParamFileYearly.TimeChangeSeconds = SharedDateAndTime.GetTimeNow(sharedParamteres.RequestStartDateTime);

            // The change type is stored as a short, so ChangeTypesForLog values must fit that
            // range.
            logParamFileYearly.ChangeType = (short)changeType;
            logParamFileYearly.BatchId = string.Empty;

            // Passes the row to base.Log instead of Insert.
            base.Log(logParamFileYearly);
        }

        #endregion IBusinessObjectSpecific
    }
}
