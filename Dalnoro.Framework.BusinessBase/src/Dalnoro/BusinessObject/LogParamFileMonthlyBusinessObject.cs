/*
 * Turns a ParamFileMonthly entity into a LogParamFileMonthly audit row: the entity's values are
 * copied, FiscalYear is set again from the source, and the row is stamped with the requesting
 * user, application, time and change type. The row is then passed to the base Insert. The
 * constructor rejects shared parameters that lack a user or an application, so the single log
 * method reads them directly. Nothing is written when logging is disabled.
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
    public class LogParamFileMonthlyBusinessObject : BaseBusinessObject<LogParamFileMonthly, int>
    {
        /// <summary>
        /// Request context checked in the constructor and read by InsertLog for the audit fields.
        /// </summary>
        private readonly SharedParameters sharedParamteres;

        public LogParamFileMonthlyBusinessObject(DalnoroEntities context, SharedParameters sharedParamteres)
            : base(context)
        {
            // A null parameters object is reported first, then a missing user, then a missing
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

        public void InsertLog(ParamFileMonthly entity, ChangeTypesForLog changeType)
        {
            // Returns before the null check, so with logging off a null entity does not throw.
            if (SharedLogValues.IsNotEnabled())
                return;

            if (entity == null)
                throw DalnoroLog.MakeWarning(OperationResultStatus.ParameterValueIsNull);

            var logParamFileMonthly = entity.OverWriteAllValues<ParamFileMonthly, LogParamFileMonthly>();
            // FiscalYear is assigned explicitly after the bulk copy, so it holds the source value
            // whatever the copy did with it.
            logParamFileMonthly.FiscalYear = entity.FiscalYear;

            //مشخصات لاگ
            logParamFileMonthly.UserId = sharedParamteres.UserId.RequiredValue();
            logParamFileMonthly.ApplicationId = (int)sharedParamteres.ApplicationRequester.RequiredValue();
            logParamFileMonthly.DateTimeChanged = SharedDateAndTime.GetDateTimeNow();
            logParamFileMonthly.TimeChangeSeconds = SharedDateAndTime.GetTimeNow(sharedParamteres.RequestStartDateTime);
            // ChangeTypesForLog is narrowed to short, so its values must fit that range.
            logParamFileMonthly.ChangeType = (short)changeType;
            logParamFileMonthly.BatchId = string.Empty;

            // This class offers only the Insert path; it has no AddLog counterpart.
            Insert(logParamFileMonthly);
        }


        #endregion IBusinessObjectSpecific
    }
}
