/*
 * Checks and prepares NewGroup entities for the group component before they are saved.
 * ValidateNewGroup uses no instance state. It gathers every failed rule into one list and throws a
 * single exception carrying all of them, so a caller sees every problem at once rather than only
 * the first. EnsureUniqueBranchCode asks the component's paged lookup whether a group already
 * exists for the entity's Id, and throws when one does. CopyUpdatableFields builds a list of field
 * names, always starting with "BranchCode", and hands it to two entity extension calls that copy
 * values from a source entity onto the current one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.Business.Shared.Components;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewGroupComponent : NewBaseComponent
    {
        /// <summary>
        /// Only a null entity stops the method at once. Every other rule adds a status and checking
        /// goes on, so one bad entity can report many statuses in a single exception.
        /// </summary>
        private static void ValidateNewGroup(NewGroup currentEntity)
        {
            var sb = new StringBuilder();
            var dataValidationResult = new List<OperationResultStatus>();
            // Null is checked before anything else because each later rule reads a property of the
            // entity.
            if (currentEntity == null)
            {
                throw OperationResult.ThrowNewException(OperationResultStatus.AttemptToWorkWitNullEntity);
            }
            if (currentEntity.Id <= 0)
            {
                dataValidationResult.Add(OperationResultStatus.AttemptToSetNonPositiveId);
            }
            if (Common.IsStringNullOrEmpty(currentEntity.Code))
            {
                dataValidationResult.Add(OperationResultStatus.RequiredCodeFieldIsNull);
            }

            if (!Enum.IsDefined(typeof(EzTypeGroupEnumeration), currentEntity.EzType))
            {
                dataValidationResult.Add(OperationResultStatus.EzTypeGroupOutOfRange);
            }
            if (!Enum.IsDefined(typeof(KasrEsthTypeEnumeration), currentEntity.KasrEsthType))
            {
                dataValidationResult.Add(OperationResultStatus.KasrEsthTypeOutOfRange);
            }
            // Compares the two times as raw numbers before their own range checks run. So a start
            // of 900 with an end of 800 adds BadStartEndTime even if both values later pass their
            // range checks.
            if (currentEntity.MazadStartTime > currentEntity.MazadEndTime)
            {
                dataValidationResult.Add(OperationResultStatus.BadStartEndTime);
            }

            if (currentEntity.WaitLength <= 0)
            {
                dataValidationResult.Add(OperationResultStatus.EmptyWaitLength);
            }

            // An AffType of NotUsed is rejected only when the group type is FreeTypeAA; other
            // group types accept it.
            if (currentEntity.EzTypeGroup == EzTypeGroupEnumeration.FreeTypeAA &&
                currentEntity.AffType == AffTypeEnumeration.NotUsed)
            {
                dataValidationResult.Add(OperationResultStatus.BadAffType);                                       
            }
            // Values from Asending through ZigZag pass by their integer order, and Ounce is
            // accepted as one extra value outside that span. Any other integer adds BadMazadType.
            var mazType = (int)currentEntity.MazadType;
            if (mazType < (int)MazadTypeEnumeration.Asending || mazType > (int)MazadTypeEnumeration.ZigZag)
            {
                if (mazType != (int) MazadTypeEnumeration.Ounce)
                {
                    dataValidationResult.Add(OperationResultStatus.BadMazadType);                    
                }
                
            }

            // Each of the following Common.InRange checks adds its own status, so each field that
            // fails is reported under its own name. The bounds are the literals given at each
            // call.
            if (!Common.InRange(currentEntity.ChangeOption, 0, 3))
            {
                dataValidationResult.Add(OperationResultStatus.ChangeOptionOutOfRange);
            }

            if (!Common.InRange(currentEntity.InputLenStrYek, 1, 3))
            {
                dataValidationResult.Add(OperationResultStatus.InputLenStrYekOutOfRange);
            }

            if (!Common.InRange(currentEntity.InputLenStrDo, 1, 3))
            {
                dataValidationResult.Add(OperationResultStatus.InputLenStrDoOutOfRange);
            }

            if (!Common.InRange(currentEntity.MazadStartTime, 0, 2359))
            {
                dataValidationResult.Add(OperationResultStatus.MazadStartTimeOutOfRange);
            }

            if (!Common.InRange(currentEntity.MazadEndTime, 0, 2359))
            {
                dataValidationResult.Add(OperationResultStatus.MazadEndTimeOutOfRange);
            }

            if (!Common.InRange(currentEntity.Len, 1, 3))
            {
                dataValidationResult.Add(OperationResultStatus.LenOutOfRange);
            }

            if (!Common.InRange(currentEntity.IsRadifActive, 0, 2))
            {
                dataValidationResult.Add(OperationResultStatus.IsRadifActiveOutOfRange);
            }

            if (!Common.InRange(currentEntity.IsMahiane, 0, 2))
            {
                dataValidationResult.Add(OperationResultStatus.IsMahianeOutOfRange);
            }

            if (!Common.InRange(currentEntity.MablaghMarja, 0, 3))
            {
                dataValidationResult.Add(OperationResultStatus.MablaghMarjaOutOfRange);
            }

            if (!Common.InRange(currentEntity.Vahed, 0, 3))
            {
                dataValidationResult.Add(OperationResultStatus.VahedOutOfRange);
            }

            if (!Common.InRange(currentEntity.MablaghType, 0, 3))
            {
                dataValidationResult.Add(OperationResultStatus.MablaghTypeOutOfRange);
            }

            if (!Common.InRange(currentEntity.MablaghSenf, 0, 3))
            {
                dataValidationResult.Add(OperationResultStatus.MablaghSenfOutOfRange);
            }

            if (!Common.InRange(currentEntity.SenfOption, 0, 3))
            {
                dataValidationResult.Add(OperationResultStatus.SenfOptionOutOfRange);
            }

            if (!Common.InRange(currentEntity.PurOption, 0, 3))
            {
                dataValidationResult.Add(OperationResultStatus.PurOptionOutOfRange);
            }

            if (!Common.InRange(currentEntity.StartPrice, 0, 3))
            {
                dataValidationResult.Add(OperationResultStatus.StartPriceOutOfRange);
            }

            if (!Common.InRange(currentEntity.ZamaniPriceOption, 0, 3))
            {
                dataValidationResult.Add(OperationResultStatus.ZamaniPriceOptionOutOfRange);
            }

            if (!Common.InRange(currentEntity.ZamaniPriceType, 0, 3))
            {
                dataValidationResult.Add(OperationResultStatus.ZamaniPriceTypeOutOfRange);
            }

            if (!Common.InRange(currentEntity.Status1, 0, 3))
            {
                dataValidationResult.Add(OperationResultStatus.Status1OutOfRange);
            }

            if (!Enum.IsDefined(typeof(EzTypeGroupEnumeration), currentEntity.EzType))
            {
                dataValidationResult.Add(OperationResultStatus.BadEzTypeGroup);
            }
            if (!Enum.IsDefined(typeof(KasrEsthTypeEnumeration), currentEntity.KasrEsthType))
            {
                dataValidationResult.Add(OperationResultStatus.BadKasrEsthType);
            }

            // The message text is built from BadEntityData and the entity's Id. The list passed
            // with it holds the individual statuses that failed.
            if (dataValidationResult.Any())
            {
                sb.Append(OperationResult.FormatWithErrorCode(OperationResultStatus.BadEntityData.ToString(),
                    currentEntity.Id));
                throw OperationResult.ThrowNewException(dataValidationResult, sb.ToString());
            }
        }

        /// <summary>
        /// Wraps the entity's Id in a one-item list because GetGroupsByNumbersPaged takes a list.
        /// If the first item it returns is non-null, the Id is treated as taken and
        /// AttemptToUseExistedCode is thrown, with a message formatted from BadEntityData and the
        /// Id.
        /// </summary>
        private void EnsureUniqueBranchCode(NewGroup currentEntity)
        {
            var dataValidationResult = new List<short>();
            dataValidationResult.Add(currentEntity.Id);
            
            if (GetGroupsByNumbersPaged(dataValidationResult).FirstOrDefault() != null)
            {
                throw OperationResult.ThrowNewException(OperationResultStatus.AttemptToUseExistedCode,OperationResult.FormatWithErrorCode(OperationResultStatus.BadEntityData.ToString(), currentEntity.Id));
            }
        }

        private static void OnBeforeSave(NewGroup currentEntity)
        {
            
        }

        /// <summary>
        /// The switch reads the group type of currentEntity, not sourceEntity. For example,
        /// FreeMaliAo gives the list {"BranchCode", "Mazad_Time"}, FreeType adds all three Mazad
        /// fields, and any type without a case leaves only "BranchCode".
        /// </summary>
        private static void CopyUpdatableFields(NewGroup sourceEntity, NewGroup currentEntity)
        {
            var criticalFields = new List<string> { "BranchCode" };
            switch ((EzTypeGroupEnumeration) currentEntity.EzTypeGroup)
            {
                case EzTypeGroupEnumeration.FreeType:
                    criticalFields.Add("Mazad_Time");
                    criticalFields.Add("Mazad_TimeR");
                    criticalFields.Add("Mazad_TimeRz");
                    break;
                case EzTypeGroupEnumeration.FreeMaliAo:
                    criticalFields.Add("Mazad_Time");
                    break;
                case EzTypeGroupEnumeration.FreeTypeAA:
                    criticalFields.Add("Mazad_TimeR");
                    criticalFields.Add("Mazad_TimeRz");                    
                    break;
            }

            // The date-time write on currentEntity runs before values are copied from
            // sourceEntity, and both calls take the same list of field names.
            currentEntity.WriteStandardDateTimeToOriginalFieldsWithException(criticalFields);
            currentEntity.OverWriteValuesWithExceptionList(sourceEntity, criticalFields);
        }
    }
}
