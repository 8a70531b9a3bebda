/*
 * Checks a Mor_Mam entity before it is inserted. The first broken required-field, Inc_Type or
 * branch-config rule stops it with a DomainConstraintException carrying a single
 * OperationResultStatus code. Only after those pass does it run the attribute-driven custom
 * validators, whose failures are gathered so every failing rule is reported together in one
 * CustomConstraintException. The branch configuration comes from the cached lookup on the passed
 * ParamFileComponent, which must be able to resolve branchId.
 */
namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using global::Dalnoro.Business.Shared.Cache;
    using global::Dalnoro.Common;
    using global::Dalnoro.Data;
    using global::Dalnoro.Data.CustomValidation;
    using global::Dalnoro.Framework.BusinessBase;
    using global::Dalnoro.SharedConcepts.DalnoroDefinitions;

    /// <summary>
    /// Entity component class for DalnoroMorMamEntity.
    /// </summary>
    public partial class MorMamComponent : BaseComponent
    {
        /// <summary>
        /// Validate input entity before inserting in repository.
        /// </summary>
        /// <param name="mor_Mam">Instance of Mor_Mam.</param>
        /// <param name="branchId">Branch unique identifier.</param>
        /// <param name="paramFileComponent">Instance of ParamFileComponent class.</param>
        private static void ValidateInput(Mor_Mam mor_Mam, int branchId, ParamFileComponent paramFileComponent)
        {
            List<OperationResultStatus> operationResultList = new List<OperationResultStatus>();

            // Required fields are checked in a fixed order and the first null one decides the
            // error code, so reordering these checks changes which code a caller sees when several
            // are missing.
            if (mor_Mam.MamNum == null)
            {
                throw new DomainConstraintException((int)OperationResultStatus.MorMamMamNumCannotBeNull);
            }

            if (mor_Mam.RegType == null)
            {
                throw new DomainConstraintException((int)OperationResultStatus.MorMamRegTypeCannotBeNull);
            }

            // Inc_Type passes only when it is CheckIn, CheckOut, BeforeCheckOut or BeforeCheckIn;
            // any other value, including an undefined integer cast to the enum, throws.
            if (mor_Mam.Inc_Type != IncTypeEnumeration.CheckIn)
            {
                if (mor_Mam.Inc_Type != IncTypeEnumeration.CheckOut)
                {
                    if ((int)mor_Mam.Inc_Type != (int)IncTypeEnumeration.BeforeCheckOut &&
                        (int)mor_Mam.Inc_Type != (int)IncTypeEnumeration.BeforeCheckIn)
                    {
                        throw new DomainConstraintException((int)OperationResultStatus.MorMamIncTypeCannotBeNull);
                    }
                }
            }

            if (mor_Mam.Time == null)
            {
                throw new DomainConstraintException((int)OperationResultStatus.MorMamTimeCannotBeNull);
            }

            if (mor_Mam.VTSServSTimeD == null)
            {
                throw new DomainConstraintException((int)OperationResultStatus.MorMamVtsServSTimeDCannotBeNull);
            }

            BranchConfigCache branchConfig = paramFileComponent.FindCachedBranchConfig(branchId);
            // A branch with no cached config is reported as BranchConfigTableIsEmpty.
            if (branchConfig == null)
            {
                throw new DomainConstraintException((int)OperationResultStatus.BranchConfigTableIsEmpty);
            }

            // Time is already known to be non-null here, so this is a plain numeric comparison:
            // with a Length of 5, a Time of 4 throws while 5 or more passes.
            if (branchConfig.Length > mor_Mam.Time)
            {
                throw new DomainConstraintException((int)OperationResultStatus.MorMamDuplicateTime);
            }

            operationResultList = new List<OperationResultStatus>();
            List<CustomValidationResult> customValidationResultList =
                CustomValidatorChecker.CheckValidity<Mor_Mam>(
                mor_Mam,
                MorMamResource.ResourceManager);

            StringBuilder exceptionMessage = new StringBuilder();
            // Each custom failure adds its Id to the code list and a formatted Id and Reason
            // fragment to the message.
            foreach (CustomValidationResult customValidationResult in customValidationResultList)
            {
                operationResultList.Add(customValidationResult.Id);
                exceptionMessage.Append(
                    string.Format(
                        MorgamGntResource.DalnoroCustomExceptionString,
                        customValidationResult.Id,
                        customValidationResult.Reason));
            }

            // With no custom failures the method returns normally; otherwise MamNum is appended so
            // the message identifies the entity.
            if (!CollectionHelper.IsCollectionNullOrEmpty(operationResultList))
            {
                exceptionMessage.Append(
                    MorMamResource.MorMamIdentity + mor_Mam.MamNum);
                throw new CustomConstraintException(
                    operationResultList,
                    exceptionMessage.ToString());
            }
        }
    }
}
