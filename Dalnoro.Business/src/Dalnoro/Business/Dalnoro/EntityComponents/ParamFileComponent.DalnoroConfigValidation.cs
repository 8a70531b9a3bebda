/*
 * Validates a DalnoroConfig, copies selected fields between two configs, resets a hardware-side
 * cache and writes a timestamp to the console. ValidateConfigStatuses collects every failed check
 * into one status list and raises one fault for all of them, so callers see every problem at once.
 * CopyIncludedFields first stamps date fields on the new config, then overwrites values between
 * the two configs, with both steps sharing one ignore list. ResetCache calls the hardware service
 * and only traces errors, so a cache failure never reaches the caller.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Linq.Expressions;
using System.Text;

using Dalnoro.Data;
using Dalnoro.Common;

using Dalnoro.SharedConcepts;

using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;

using System.ServiceModel;
using Dalnoro.Data.CustomValidation;

using Dalnoro.Framework.BusinessBase;
using Dalnoro.ServiceProxy.HardwareServiceReference;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class ParamFileComponent : BaseComponent
    {

        /// <summary>
        /// Never returns a value: it either returns normally when nothing failed or throws the
        /// fault built from the collected statuses.
        /// </summary>
        private static void ValidateConfigStatuses(DalnoroConfig dalnoroConfig)
        {
            // Gathers both the range-check codes (DalnoroConfigErrorCode) and the custom-validator
            // codes, all cast to OperationResultStatus, so one list carries every failure.
            List<OperationResultStatus> listConfigResultStatus = new List<OperationResultStatus>();

            // CheckInputStringRange takes the maximum before the minimum; the same order holds for
            // every range check below.
            if (!StringMethods.CheckInputStringRange(dalnoroConfig.NoirGateGateNumber, (int)MyGlobalAcceptedInputStringRanges.MaxNameLength, (int)MyGlobalAcceptedInputStringRanges.MinNameLength))
            {
                listConfigResultStatus.Add((OperationResultStatus)DalnoroConfigErrorCode.GateNumberInputStringRangeIsNotCorrect);
            }

            if (!StringMethods.CheckInputStringRange(dalnoroConfig.NoirCompanyName, (int)MyGlobalAcceptedInputStringRanges.MaxNameLength, (int)MyGlobalAcceptedInputStringRanges.MinNameLength))
            {
                listConfigResultStatus.Add((OperationResultStatus)DalnoroConfigErrorCode.CompanyNameInputStringRangeIsNotCorrect);
            }

            if (!StringMethods.CheckInputStringRange(dalnoroConfig.NoirUserName, (int)MyGlobalAcceptedInputStringRanges.MaxNameLength, (int)MyGlobalAcceptedInputStringRanges.MinNameLength))
            {
                listConfigResultStatus.Add((OperationResultStatus)DalnoroConfigErrorCode.UserNameInputStringRangeIsNotCorrect);
            }

            if (!StringMethods.CheckInputStringRange(dalnoroConfig.NoirPassword, (int)MyGlobalAcceptedInputStringRanges.MaxCodeLength, (int)MyGlobalAcceptedInputStringRanges.MinCodeLength))
            {
                listConfigResultStatus.Add((OperationResultStatus)DalnoroConfigErrorCode.PasswordInputStringRangeIsNotCorrect);
            }

            // Both passwords are numbers, checked against short bounds rather than a string
            // length.
            if (!NumberMethods.IsNumberInRange(dalnoroConfig.InitialPassword, (short)MyGlobalAcceptedInputNumRanges.MaxPasswordLength, (short)MyGlobalAcceptedInputNumRanges.MinPasswordLength))
            {
                listConfigResultStatus.Add((OperationResultStatus)DalnoroConfigErrorCode.InitialPasswordInputNumberRangeIsNotCorrect);
            }

            if (!NumberMethods.IsNumberInRange(dalnoroConfig.MasterPassword, (short)MyGlobalAcceptedInputNumRanges.MaxPasswordLength, (short)MyGlobalAcceptedInputNumRanges.MinPasswordLength))
            {
                listConfigResultStatus.Add((OperationResultStatus)DalnoroConfigErrorCode.MasterPasswordInputNumberRangeIsNotCorrect);
            }

            if (!StringMethods.CheckInputStringRange(dalnoroConfig.BasePath, (int)MyGlobalAcceptedInputStringRanges.MaxFilePathLength, (int)MyGlobalAcceptedInputStringRanges.MinFilePathLength))
            {
                listConfigResultStatus.Add((OperationResultStatus)DalnoroConfigErrorCode.BasePathInputStringRangeIsNotCorrect);
            }

            if (!StringMethods.CheckInputStringRange(dalnoroConfig.BaseCmdPath, (int)MyGlobalAcceptedInputStringRanges.MaxFilePathLength, (int)MyGlobalAcceptedInputStringRanges.MinFilePathLength))
            {
                listConfigResultStatus.Add((OperationResultStatus)DalnoroConfigErrorCode.BaseCmdPathInputStringRangeIsNotCorrect);
            }

            // FsCustomView is held to the BipCode length bounds, not the name bounds.
            if (!StringMethods.CheckInputStringRange(dalnoroConfig.FsCustomView, (int)MyGlobalAcceptedInputStringRanges.MaxBipCodeLength, (int)MyGlobalAcceptedInputStringRanges.MinBipCodeLength))
            {
                listConfigResultStatus.Add((OperationResultStatus)DalnoroConfigErrorCode.FsCustomViewInputStringRangeIsNotCorrect);
            }

            // Runs the custom validation rules on the whole config, with an empty list as the
            // second argument.
            var configValidationResults = CustomValidatorChecker.CheckValidity(dalnoroConfig, new List<string>());

            StringBuilder errorMessageDetails = new StringBuilder();

            foreach (var validationResult in configValidationResults)
            {
                // Each validator result adds one status and one detail line, so two failing rules
                // give two entries.
                listConfigResultStatus.Add((OperationResultStatus)validationResult.ErrorType);

                // Each detail line looks like "RuleName: R1 ,Message: too long" followed by CRLF.
                errorMessageDetails.AppendFormat("RuleName: {0} ,Message: {1} \r\n",
                    validationResult.ValidatorName,
                    validationResult.ErrorMessage);
            }

            // Returns only when no range check failed and the validator returned no results; a
            // single failure from either source leads to the throw.
            if (CollectionHelper.IsCollectionNullOrEmpty<OperationResultStatus>(listConfigResultStatus))
            {
                return;
            }

            // Adds the config Id text after the per-rule lines, so the message ends by naming the
            // config it came from.
            errorMessageDetails.Append(MyGlobalResourceStringMethods.SetGlobalResourceString("CnfValidationDetails", dalnoroConfig.Id));

            // throw custom exception with status code and error message
            throw OperationResultStatusFaultHelper.ThrowFaultException(listConfigResultStatus, errorMessageDetails.ToString());
        }

        private static void CopyIncludedFields(DalnoroConfig oldDalnoroConfig, DalnoroConfig newDalnoroConfig)
        {
            // The same list is passed to both calls below, so they see the same ignore entries.
            List<string> idToIgnoreList = new List<string>();
            // Runs before the overwrite, so the overwrite step sees the new config's date fields
            // already rewritten.
            DalnoroDateAndTimeMethods.WriteStandardDateTimeToOriginalFieldsWithIncluded<DalnoroConfig>(newDalnoroConfig,
                idToIgnoreList);

            // The new config is passed as the first argument and the old config as the second.
            DalnoroReflectionHelper.OverWriteValuesWithIncludedList<DalnoroConfig, DalnoroConfig>(newDalnoroConfig, oldDalnoroConfig,
                idToIgnoreList);

        }
        private static void LogMessage()
        {
            // Writes the local time with no message text.
            Console.WriteLine(DateTime.Now);
        }

        private static void ResetCache()
        {
            try
            {
                // The using block disposes the client even when ResetCacheAt throws.
                using (var hSClient = new HardwareServiceClient())
                {
                    // Clears only the CardGateAccess cache.
                    hSClient.ResetCacheAt(CacheTypeEnumeration.CardGateAccess);
                }
            }
            catch (Exception exc)
            {
                // The exception is traced and not rethrown, so the caller carries on as if the
                // reset had worked.
                Trace.TraceError("Error On Reset Cache: {0}", exc);
            }
        }
    }
}
