/*
 * Records shift-change audit entries as LogChangeShift rows, stamped with the caller's user,
 * application and IP address. The constructor checks the shared parameters once, so InsertLog can
 * read UserId and SelectedApplication through .Value without checking again. InsertLog does
 * nothing while the special-log setting is off.
 */
namespace Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject
{
    using System;
    using global::Dalnoro.Data;
    using global::Dalnoro.SharedConcepts.DalnoroDefinitions;
    using global::ServiceShared;
    using global::ServiceShared.EntityFrameworkBase;
    using global::ServiceShared.ServiceLayerShared;

    public class LogChangeShiftBusinessObject : BaseBusinessObject<LogChangeShift, int>
    {
        /// <summary>
        /// Set only after the constructor's checks pass, so it is non-null and has both UserId and
        /// SelectedApplication.
        /// </summary>
        private readonly SharedParameters _sharedParameters;

        public LogChangeShiftBusinessObject(DalnoroEntities context, SharedParameters sharedParamteres)
            : base(context)
        {
            if (sharedParamteres == null)
            {
                // A null argument reports two status codes, the specific one and the general
                // invalid-input one; a missing user or application reports only its own code.
                throw new InputParameterValidationException(new OperationResultStatus[2]
                {
                    (OperationResultStatus)ResultCodeEnum.SharedParametersIsNull,
                    (OperationResultStatus)ResultCodeEnum.InvalidInputParameters
                });
            }
            Guid? userId = sharedParamteres.UserId;
            if (!userId.HasValue)
            {
                throw new InputParameterValidationException((OperationResultStatus)ResultCodeEnum.UserIdIsNull);
            }
            ApplicationEnum? applicationEnum = sharedParamteres.SelectedApplication;
            if (!applicationEnum.HasValue)
            {
                throw new InputParameterValidationException((OperationResultStatus)ResultCodeEnum.SelectedApplicationIsNull);
            }
            this._sharedParameters = sharedParamteres;
        }

        protected override string IdentifierColumnName
        {
            get
            {
                return "Id";
            }
        }

        public void InsertLog(int firstEmployeeNumber, int secondEmployeeNumber, int dayCount, int shiftChangeDate, string additionalInformation)
        {
            // With the setting off, the call returns with no row added and no error raised.
            if (!AppSettings.AppEnableSpecialLog)
            {
                return;
            }
            LogChangeShift entity1 = new LogChangeShift();
            LogChangeShift entity2 = entity1;
            Guid? userId = this._sharedParameters.UserId;
            // .Value cannot throw here because the constructor rejects parameters without a
            // UserId; the same holds for SelectedApplication below.
            entity2.UserId = userId.Value;
            LogChangeShift entity3 = entity1;
            ApplicationEnum? selectedApplication = this._sharedParameters.SelectedApplication;
            entity3.ApplicationId = (int)selectedApplication.Value;
            // Local time of the running machine, not UTC.
            entity1.OperationDate = DateTime.Now;
            entity1.IpAddress = this._sharedParameters.IpAddress.ToNVarChar();
            entity1.AdditionalInformation = additionalInformation.ToNVarChar();
            entity1.FirstEmployeeNumber = firstEmployeeNumber;
            entity1.SecondEmployeeNumber = secondEmployeeNumber;
            entity1.DayCount = dayCount;
            // The shift-change date arrives as an int and is stored unconverted.
            entity1.ShiftChange = shiftChangeDate;
            LogChangeShift entity4 = entity1;
            // The entity is handed to the base class's Add; no save is called in this method.
            this.Add(entity4);
        }
    }
}
