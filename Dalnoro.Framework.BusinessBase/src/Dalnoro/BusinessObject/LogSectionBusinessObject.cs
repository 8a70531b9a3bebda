/*
 * Writes audit rows to LogSection for changes to Section entities. InsertLog copies the Section's
 * values into a new LogSection by reflection, stamps it with login, application and client data
 * from the SharedParameters held since construction, adds a date, change type and free text, and
 * hands it to the base Add.
 */
using System.Data.Entity;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using ServiceShared;
using ServiceShared.EntityFrameworkBase;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject
{
    public class LogSectionBusinessObject : BaseBusinessObject<LogSection, int>
    {
        /// <summary>
        /// Required; the constructor refuses null, so InsertLog reads it without checks.
        /// </summary>
        private readonly SharedParameters _sharedParamteres;

        public LogSectionBusinessObject(DalnoroEntities context, SharedParameters sharedParamteres) : base(context)
        {
            _sharedParamteres = sharedParamteres ??
                                throw new InputParameterValidationException(new[]
                                {
                                    OperationResultStatus.IllegalNull,
                                    OperationResultStatus.InvalidSharedParameters
                                });
        }

        protected override string IdentifierColumnName
        {
            get { return "Id"; }
        }

        public void InsertLog(Section entity, ChangeTypesForLog changeType, string additionalInformation = "")
        {
            // Test mode returns before the null check, so a null entity is silently accepted
            // there.
            if (IsInTestMode()) return;

            if (entity == null)
                throw EntityArgumentInvalid(OperationResultStatus.IllegalNull);

            var log = DalnoroReflectionHelper.OverWriteAllValues<Section, LogSection>(entity);
            // A missing LoginId or Application becomes its default value instead of raising an
            // error.
            log.FK_Login = _sharedParamteres.LoginId.GetValueOrDefault();
            log.FK_Application = (int) _sharedParamteres.Application.GetValueOrDefault();
            log.LogDate = GetTheDate();
            log.ClientInformation = _sharedParamteres.ClientInformation.XToSafeString();

            log.ChangeType = (short) changeType;
            log.LogedInformation = additionalInformation.XToSafeString();
            // Deleted changes force the deleted-info type; any other change type keeps the
            // InformationType already on log after the copy.
            log.InformationType =
                (int) changeType == (int) ChangeTypesForLog.Deleted
                    ? EnumLogTypes.DeletedInfo.GetNumericValue()
                    : log.InformationType;

            Add(log);
        }
    }
}
