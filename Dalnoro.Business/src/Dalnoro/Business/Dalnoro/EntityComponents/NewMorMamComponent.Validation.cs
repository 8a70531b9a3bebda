/*
 * Validates a NewMorMam entity before it is stored, and checks the card numbers supplied for split
 * and merge operations. Each method takes a doThrow flag. When it is set, the first failing rule
 * throws an exception carrying its status. Otherwise that status comes back in a one-element list,
 * and an empty list means the entity passed. ValidateNewMorMam runs its checks in a fixed order
 * and stops at the first failure: required fields, amount against status, the branch config looked
 * up in the cache of the passed NewParamFileComponent, Incremental limits, ComputeMorMamStatus,
 * then the custom validators. The two card-number methods share one shape and differ only in their
 * matching helper and in the split or merge statuses they report.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Data;
using Dalnoro.Data.CustomValidation;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents 
{
    #region NewMorMamComponent

    public partial class NewMorMamComponent : NewBaseComponent
    {
        /// <summary>
        /// branchCode selects the cached branch config whose limits apply. paramFileComponent
        /// supplies that cache and is used only for this lookup.
        /// </summary>
        private List<OperationResultStatus> ValidateNewMorMam(NewMorMam entity, int branchCode, NewParamFileComponent paramFileComponent, bool doThrow)
        {
            // Only the custom-validator stage at the end writes to this builder; every earlier
            // failure returns before it is used.
            var sb = new StringBuilder();

            #region Notnull

            // This check must stay first because morMamMamStatus.Value is read further down, and
            // reading Value on an empty nullable throws InvalidOperationException.
            if (entity.morMamMamStatus == null)
            {
                if (doThrow)
                {
                    throw new InputParameterValidationException(OperationResultStatus.ValidationError_MorMam_Add_MorMamMamStatus_MustAssigned);
                }
                var returnValue = new List<OperationResultStatus>();
                returnValue.Add(OperationResultStatus.ValidationError_MorMam_Add_MorMamMamStatus_MustAssigned);
                return returnValue;
            }

            // For any type other than Storable, a material number that has a value is rejected.
            // For example, type Incremental with morMamMaterialNum 5 returns
            // ValidationError_MorMam_Add_MorMamMaterialNum_MustAssigned.
            if (entity.morMamMamType != (int)IncTypeEnumeration.Storable)
            {
                var morMamMaterialNum = entity.morMamMaterialNum;
                if (morMamMaterialNum.HasValue)
                {
                    if (doThrow)
                    {
                        throw new InputParameterValidationException(OperationResultStatus.ValidationError_MorMam_Add_MorMamMaterialNum_MustAssigned);
                    }
                    var returnValue = new List<OperationResultStatus>();
                    returnValue.Add(OperationResultStatus.ValidationError_MorMam_Add_MorMamMaterialNum_MustAssigned);
                    return returnValue;
                }
            }

            // Storable is the reverse case and requires a material number. A missing one is
            // reported with the MorMamMamAmount_MustAssigned status. Together, the two blocks
            // allow a material number exactly when the type is Storable.
            if (entity.morMamMamType == (int)IncTypeEnumeration.Storable)
            {
                var morMamMaterialNum = entity.morMamMaterialNum;
                if (!morMamMaterialNum.HasValue)
                {
                    if (doThrow)
                    {
                        throw new InputParameterValidationException(OperationResultStatus.ValidationError_MorMam_Add_MorMamMamAmount_MustAssigned);
                    }
                    var returnValue = new List<OperationResultStatus>();
                    returnValue.Add(OperationResultStatus.ValidationError_MorMam_Add_MorMamMamAmount_MustAssigned);
                    return returnValue;
                }
            }

            // A null morMamIncType passes. A supplied one passes only when it equals
            // default(IncTypeEnumeration), the enum's zero value.
            if (entity.morMamIncType != null)
            {
                var morMamIncType = entity.morMamIncType;
                if (morMamIncType.Value != default(IncTypeEnumeration))
                {
                    if (doThrow)
                    {
                        throw new InputParameterValidationException(OperationResultStatus.ValidationError_MorMam_Add_MorMamIncType_MustAssigned);
                    }
                    var returnValue = new List<OperationResultStatus>();
                    returnValue.Add(OperationResultStatus.ValidationError_MorMam_Add_MorMamIncType_MustAssigned);
                    return returnValue;
                }
            }


            #endregion Notnull


            #region RequiredWhenAddingAndSuppliedData


            // The amount may not exceed the status value. For example, amount 12 with status 10
            // fails with the CardNumber_Required status, while amount 10 with status 10 passes.
            if (entity.morMamMamAmount > entity.morMamMamStatus.Value)
            {
                if (doThrow)
                {
                    throw new InputParameterValidationException(OperationResultStatus.ValidationError_MorMam_Add_MorMamCardNumber_Required);
                }
                var returnValue = new List<OperationResultStatus>();
                returnValue.Add(OperationResultStatus.ValidationError_MorMam_Add_MorMamCardNumber_Required);
                return returnValue;
            }


            #endregion RequiredWhenAddingAndSuppliedData


            #region FK Validation

            // The first cached config whose BranchCode equals branchCode is used. If none exists,
            // validation ends here, because the quantity checks below read limits from this
            // config.
            var branchConfigCache =
                paramFileComponent.FindCachedBranchConfigs(row => row.BranchCode == branchCode).FirstOrDefault();
			if (branchConfigCache == null)
			{
				if (doThrow)
				{
					throw new InputParameterValidationException(OperationResultStatus.ValidationError_MorMam_Add_MorMamBranchCode_FK_BranchConfig_NotExist);
				}
				var returnValue = new List<OperationResultStatus>();
				returnValue.Add(OperationResultStatus.ValidationError_MorMam_Add_MorMamBranchCode_FK_BranchConfig_NotExist);
				return returnValue;
			}

            #endregion FK Validation


			#region SubConceptualValidations

			#region Quantity

			// Incremental amounts are capped by the branch's BranchCountsShouldAmountMadValue.
			// With a cap of 50, amount 51 fails and 50 passes.
			if (entity.morMamMamType == (int)IncTypeEnumeration.Incremental && entity.morMamMamAmount > branchConfigCache.BranchCountsShouldAmountMadValue)
			{
				if (doThrow)
				{
					throw new InputParameterValidationException(OperationResultStatus.ValidationError_MorMam_Add_IncrementalMamAmountIsMoreThanBranchConfigValue);
				}
				var returnValue = new List<OperationResultStatus>();
				returnValue.Add(OperationResultStatus.ValidationError_MorMam_Add_IncrementalMamAmountIsMoreThanBranchConfigValue);
				return returnValue;
			}
			if (entity.morMamMamType == (int)IncTypeEnumeration.Incremental)
			{
				// This runs only for Incremental entities within the cap. Any status other than
				// Success becomes the single result, and in throw mode it raises
				// OperationException rather than InputParameterValidationException.
				var validationErrors = ComputeMorMamStatus(
					entity,
					branchCode);
				if (validationErrors != OperationResultStatus.Success)
				{
					if (doThrow)
					{
						throw new OperationException(validationErrors);
					}
					var returnValue = new List<OperationResultStatus>();
					returnValue.Add(validationErrors);
					return returnValue;
				}
			}


			#endregion Quantity


			#endregion SubConceptualValidations


			// In StopOnFirstError mode, CheckValidity supplies the results to collect. Each result
			// adds its status to the list and a sentence naming its operation type to sb.
			var result = new List<OperationResultStatus>(); // Integrity Check
			foreach (var customValidationResult in CustomValidatorChecker.CheckValidity(entity, ValidationMode.StopOnFirstError))
			{
				result.Add(customValidationResult.Status);
				sb.AppendFormat("Validation failed for {0}. message is {1}.", customValidationResult.OperationType, customValidationResult.Status);
			}
			// No custom-validator results means the entity passed every check, so a fresh empty
			// list is returned.
			if (result.Count <= 0)
				return new List<OperationResultStatus>();
			// The card number is appended once, after all the messages, so the exception text ends
			// with the entity it describes.
			sb.AppendFormat(" Entity: {0}", entity.morMamCardNumber);
			if (doThrow)
				throw new OperationException(result, sb.ToString());
			return result;
		}

		/// <summary>
		/// A null newCardNumbers skips every check and returns an empty list. Otherwise the call is
		/// rejected when all supplied numbers match the entity according to CardNumberMatcher. An
		/// empty array also makes All return true, so it is rejected too.
		/// </summary>
		private List<OperationResultStatus> ValidateCardNumbers(NewMorMam entity, CardNumberEnumeration[] newCardNumbers, bool doThrow)
        {
			var cardNumberMatcher = new CardNumberMatcher();
			cardNumberMatcher.MorMam = entity;
			if (newCardNumbers != null)
			{
				if (newCardNumbers.All(cardNumberMatcher.MatchesCardNumber))
				{
					if (doThrow)
					{
						throw new InputParameterValidationException(OperationResultStatus.ValidationError_MorMam_Split_NewCardNumbersNotAcceptable);
					}
					var returnValue = new List<OperationResultStatus>();
					returnValue.Add(OperationResultStatus.ValidationError_MorMam_Split_NewCardNumbersNotAcceptable);
					return returnValue;
				}
				// The conflict lookup is keyed on the entity's card number, amount, status and id.
				// The entity's morMamMamStatus must therefore hold a value before this call.
				var existingMorMamId = FindFirstMorMamId(
					entity.morMamCardNumber,
					entity.morMamMamAmount,
					entity.morMamMamStatus.Value,
					entity.morMamId,
					false);
				if (existingMorMamId.HasValue)
				{
					if (doThrow)
					{
						// In throw mode, the id of the conflicting record is attached to the
						// exception as its message.
						throw new InputParameterValidationException(OperationResultStatus.ValidationError_MorMam_Split_ConflictsWithExistingMorMam,
							string.Format(" Entity: {0}", existingMorMamId.Value));
					}
					var returnValue = new List<OperationResultStatus>();
					returnValue.Add(OperationResultStatus.ValidationError_MorMam_Split_ConflictsWithExistingMorMam);
					return returnValue;
				}
			}
			return new List<OperationResultStatus>();
		}

		/// <summary>
		/// This method mirrors ValidateCardNumbers. It matches with
		/// CardNumberCheckScope.MatchesCardNumberKind and reports Merge statuses instead of Split
		/// ones. A null array likewise passes, and an empty one is rejected.
		/// </summary>
		private List<OperationResultStatus> ValidateCardNumbersExtended(NewMorMam entity, CardNumberEnumeration[] newCardNumbers, bool doThrow)
		{
			var cardNumberCheckScope = new CardNumberCheckScope();
			cardNumberCheckScope.MorMam = entity;
			if (newCardNumbers != null)
			{
				if (newCardNumbers.All(cardNumberCheckScope.MatchesCardNumberKind))
				{
					if (doThrow)
					{
						throw new InputParameterValidationException(OperationResultStatus.ValidationError_MorMam_Merge_NewCardNumbersNotAcceptable);
					}
					var returnValue = new List<OperationResultStatus>();
					returnValue.Add(OperationResultStatus.ValidationError_MorMam_Merge_NewCardNumbersNotAcceptable);
					return returnValue;
				}
				// This lookup uses the same key and flag as the split check, so a conflict is
				// found exactly when the split check would find one.
				var existingMorMamId = FindFirstMorMamId(
					entity.morMamCardNumber,
					entity.morMamMamAmount,
					entity.morMamMamStatus.Value,
					entity.morMamId,
					false);
				if (existingMorMamId.HasValue)
				{
					if (doThrow)
					{
						throw new InputParameterValidationException(OperationResultStatus.ValidationError_MorMam_Merge_ConflictsWithExistingMorMam,
							string.Format(" Entity: {0}", existingMorMamId.Value));
					}
					var returnValue = new List<OperationResultStatus>();
					returnValue.Add(OperationResultStatus.ValidationError_MorMam_Merge_ConflictsWithExistingMorMam);
					return returnValue;
				}
			}
			return new List<OperationResultStatus>();
		}
	}

	#endregion NewMorMamComponent
}
