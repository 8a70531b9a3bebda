/*
 * Validation checks for yearly parameter records, each of which throws rather than returns a
 * result. Two checks look up rows by branch code and year: one rejects an existing match and the
 * other rejects a missing one. The third collects every failure status from a branch lookup and
 * from custom property validation, then throws them together with a single combined message.
 */
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using Dalnoro.Common;
using Dalnoro.Data;
using Dalnoro.Data.CustomValidation;
using Dalnoro.SharedConcepts;
using OperationResultStatus = Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus;
using ServiceShared.ServiceLayerShared;
namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class ParamFileComponent : BaseComponent
    {
        #region Validation

        private void EnsureNoDuplicateRecord(ParamFileYearly model)
        {
            // Only branch code and year identify a row, so records that differ only in other
            // fields still count as duplicates.
            if (FindYearly(row => row.BranchCode == model.BranchCode && row.Year == model.Year, null).Any())
            {
                throw new InputParameterValidationException(OperationResultStatus.UniqueFieldViolation);
            }
        }

        private void EnsureRecordExists(ParamFileYearly model)
        {
            if (!FindYearly(row => row.BranchCode == model.BranchCode && row.Year == model.Year, null).Any())
            {
                throw new InputParameterValidationException(OperationResultStatus.NoEntityFound);
            }
        }

        private void ValidateParamFile(ParamFileYearly model)
        {
            // The branch component shares this component's database and is disposed when the block
            // exits, including when the exception is thrown.
            using (var branchComponent = new BranchComponent(Database))
            {
                List<OperationResultStatus> results = new List<OperationResultStatus>();
                // An unknown branch is recorded rather than thrown immediately, so property
                // failures are still gathered and reported alongside it.
                if (branchComponent.FindCurrentUserCachedBranchByCode(model.BranchCode) == null)
                {
                    results.Add(OperationResultStatus.WrongSpecification);
                }
                var validationResults = CustomValidatorChecker.CheckValidity(model);
                StringBuilder message=new StringBuilder();
                foreach (CustomValidationResult fail in validationResults)
                {
                    results.Add(fail.Status);
                    message.Append(CustomMessageTextResources.PropertyInvalidMessage.InvariantFormatString(fail.Title.GetTextResourceValue(),fail.ShowablePersianValue ));
                }
                // For example, an unknown branch plus one invalid property gives two statuses, one
                // property message, and then the trailing year message.
                if (CollectionHelper.IsCollectionNullOrEmpty(results))
                {
                    return;
                }
                message.Append(CustomMessageTextResources.CheckSpecificationMessage.InvariantFormatString(model.Year));
                throw new ModelOperationException(results,message.ToString());
            }
        }
     #endregion



    }
}
