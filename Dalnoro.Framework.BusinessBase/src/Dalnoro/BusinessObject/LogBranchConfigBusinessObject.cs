/*
 * Turns a BranchConfigTable entity into a LogBranchConfig audit row: the entity's values are
 * copied over, and the row is stamped with the requesting user, application, current time and
 * change type. The row is then passed to the base business object. The constructor checks the
 * shared request parameters once, so both log methods read them without further checks. InsertLog
 * and AddLog build identical rows and differ only in ending with Insert or with base.Log. Both
 * return without doing anything when logging is switched off.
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
    public class LogBranchConfigBusinessObject : BaseBusinessObject<LogBranchConfig, int>
    {
        /// <summary>
        /// Request context kept for every log row; the UserId and ApplicationRequester checks in
        /// the constructor are what the RequiredValue calls below depend on.
        /// </summary>
        private readonly SharedParameters sharedParamteres;

        public LogBranchConfigBusinessObject(DalnoroEntities context, SharedParameters sharedParamteres)
            : base(context)
        {
            // The order of the checks decides which status the caller gets: a null parameters
            // object is reported before a missing user, and a missing user before a missing
            // application.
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

        public void InsertLog(BranchConfigTable entity, ChangeTypesForLog changeType)
        {
            // The switch is tested before the null check, so with logging disabled even a null
            // entity returns quietly instead of throwing.
            if (SharedLogValues.IsNotEnabled())
                return;

            if (entity == null)
                throw DalnoroLog.MakeWarning(OperationResultStatus.ParameterValueIsNull);

            // Builds the log row from the entity's values; only the audit fields assigned after
            // this come from the request rather than from the entity.
            var logBranchConfig = entity.OverWriteAllValues<BranchConfigTable, LogBranchConfig>();

            //مشخصات لاگ
            logBranchConfig.UserId = sharedParamteres.UserId.RequiredValue();
            logBranchConfig.ApplicationId = (int)sharedParamteres.ApplicationRequester.RequiredValue();
            logBranchConfig.DateTimeChanged = SharedDateAndTime.GetDateTimeNow();
            // TimeChangeSeconds is computed from the request's RequestStartDateTime, whereas
            // DateTimeChanged comes from a call that takes no argument.
            logBranchConfig.TimeChangeSeconds = SharedDateAndTime.GetTimeNow(sharedParamteres.RequestStartDateTime);
            // The enum is stored as a short, so ChangeTypesForLog values must fit in that range.
            logBranchConfig.ChangeType = (short)changeType;
            logBranchConfig.BatchId = string.Empty;

            // Ending with Insert is the only step that differs from AddLog.
            Insert(logBranchConfig);
        }

        public void AddLog(BranchConfigTable entity, ChangeTypesForLog changeType)
        {
            if (SharedLogValues.IsNotEnabled())
                return;

            if (entity == null)
                throw DalnoroLog.MakeWarning(OperationResultStatus.ParameterValueIsNull);

            var logBranchConfig = entity.OverWriteAllValues<BranchConfigTable, LogBranchConfig>();
            logBranchConfig.UserId = sharedParamteres.UserId.RequiredValue();
            logBranchConfig.ApplicationId = (int)sharedParamteres.ApplicationRequester.RequiredValue();

            logBranchConfig.DateTimeChanged = SharedDateAndTime.GetDateTimeNow();
            logBranchConfig.TimeChangeSeconds = SharedDateAndTime.GetTimeNow(sharedParamteres.RequestStartDateTime);

            logBranchConfig.ChangeType = (short)changeType;
            logBranchConfig.BatchId = string.Empty;

            // Hands the row to base.Log instead of Insert; every step before this matches
            // InsertLog.
            base.Log(logBranchConfig);
        }

        #endregion IBusinessObjectSpecific
    }
}
