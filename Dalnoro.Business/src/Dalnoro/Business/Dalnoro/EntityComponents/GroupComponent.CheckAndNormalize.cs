/*
 * Validates and normalizes Group entities before they are created, inserted or updated.
 * SimpleCheckForCreate gathers the field-level failures into one list and throws a single
 * SimpleException carrying all status codes and a text message; only if those pass does it check
 * that the branch exists for the current user. SimpleCheckForInsert rejects a GroupCode already in
 * use. SimpleNormalizeForUpdate copies incoming values onto the stored entity except for a
 * protected field list that depends on EzTypeGroup, while SimpleNormalizeForRowInsert zeroes the
 * Mazad timing fields matching that same type split and nulls the preserved fields.
 */
using Dalnoro.Common;
using Dalnoro.Data.CustomValidation;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class GroupComponent
    {
        private void SimpleCheckForCreate(Data.Group entity)
        {
            // A null entity throws at once, before any list is built, because every later check
            // reads its fields.
            if (entity == null) throw new InputParameterValidationException(OperationResultStatus.P_InputEntityWasNull);

            // Failures accumulate here instead of throwing one at a time, so the caller receives
            // every invalid field of this pass in one exception.
            var results = new List<OperationResultStatus>();
            if (entity.GroupCode < 1)
            {
                results.Add(OperationResultStatus.T_GroupCode);
            }
            if (StringHelper.IsStringNullOrWhiteSpace(entity.ParentGroupCode))
            {
                results.Add(OperationResultStatus.T_P_ParentGroupCode);
            }

            // P_SDate holds an int that is converted with ToGregorian and then to a DateTime; a
            // start date before today fails, while today itself passes because only date parts are
            // compared.
            if (entity.P_SDate != null)
            {
                var abc = DateTimeExtensions.ToGregorian((int)entity.P_SDate);
                if (PersianDateTimeExtensions.ToDateTime(abc).Date < DateTime.Today)
                {
                    results.Add(OperationResultStatus.T_P_SDate);
                }
            }

            if (entity.P_Tat != null)
            {
                var abc = (byte)entity.P_Tat;
                // The byte must match one of the TransactionAcceptanceType values; a null P_Tat
                // skips this check entirely.
                if (!EnumExtensions.GetValues<TransactionAcceptanceType>().Contains((TransactionAcceptanceType)abc))
                {
                    results.Add(OperationResultStatus.T_P_Tat);
                }
            }

            if (!Enum.IsDefined(typeof(EzTypeGroupEnumeration), entity.EzTypeGroup))
            {
                results.Add(OperationResultStatus.G_EzTypeGroup);
            }

            if (!Enum.IsDefined(typeof(KasrEsthTypeEnumeration), entity.KasrEsthType))
            {
                results.Add(OperationResultStatus.G_KasrEsthType);
            }

            // Equal commission and limit pass; only a commission strictly above the limit fails.
            if (entity.PartnerCommission > entity.PartnerCommissionLimit)
            {
                results.Add(OperationResultStatus.G_CommOut);
            }

            if (entity.BranchCode < 1)
            {
                results.Add(OperationResultStatus.T_BranchCode);
            }

            // For EzTypeB groups, the DaregoftenPasKharidar mazad type is rejected.
            if ((int)entity.EzTypeGroup == (int)EzTypeGroupEnumeration.EzTypeB)
            {
                if ((int)entity.P_Mazad_Type == (int)MazadTypeEnumeration.DaregoftenPasKharidar) results.Add(OperationResultStatus.G_Ezt);
            }

            var enutallType = (int)entity.P_EnutallType;
            // Values from D through Gardeshgari inclusive are accepted, and Invalid is also
            // accepted even though it lies outside that range.
            if ((enutallType < (int)EnutallTypeEnumeration.D || enutallType > (int)EnutallTypeEnumeration.Gardeshgari) && enutallType != (int)EnutallTypeEnumeration.Invalid)
            {
                results.Add(OperationResultStatus.G_EnutallType);
            }

            // Attribute-based validators add their statuses to the same list and one readable line
            // per failing parameter to the message.
            var x = CustomValidatorChecker.CheckValidity(entity, null);
            var stringResults = new StringBuilder();
            foreach (var item in x)
            {
                results.Add(item.Status);
                stringResults.AppendFormat("{0} is not valid. {1}" + Environment.NewLine, item.ErrorParameter, item.ErrorMessage);
            }

            if (results.IsCollectionNotNullOrEmpty())
            {
                // The group code is appended so the message identifies which record failed.
                stringResults.Append(StringHelper.CommaJoin(entity.GroupCode));
                throw new SimpleException(results, stringResults.ToString());
            }

            // Reached only when all field checks pass; the branch must be found among the current
            // user's cached branches, otherwise a parent-record status is thrown with the branch
            // code.
            using (var branchComponent = new BranchComponent(This, Dba))
            {
                if (branchComponent.FindCurrentUserCachedBranchByCode(entity.BranchCode) == null) throw new SimpleException(OperationResultStatus.T_ParentRecordIsNeeded, StringHelper.CommaJoin(entity.BranchCode));
            }
        }

        private void SimpleCheckForInsert(Data.Group entity)
        {
            // An existing group with the same code blocks the insert.
            if (FindGroupByNumber(entity.GroupCode) != null)
            {
                throw new SimpleException(OperationResultStatus.P_CodeIsTakenBefore, StringHelper.CommaJoin(entity.GroupCode));
            }
        }

        private static void SimpleNormalizeForUpdate(Data.Group entityToBeSaved, Data.Group entity)
        {
            // Fields named in this list keep their stored values on entityToBeSaved; all others
            // are overwritten from entity.
            List<string> fieldsToBeExceptedFromOverride = new List<string>();
            fieldsToBeExceptedFromOverride.AddRange(InsertComponentCommentFieldsToBePreseved());
            fieldsToBeExceptedFromOverride.Add("BranchCode");
            fieldsToBeExceptedFromOverride.Add("P_Days");
            fieldsToBeExceptedFromOverride.Add("P_SDate");
            fieldsToBeExceptedFromOverride.Add("P_Tat");

            // The protected Mazad timing fields depend on group type: EzTypeA protects all three,
            // EzTypeC only Mazad_Time, EzTypeD the two R fields, and any other type protects none.
            var x = (EzTypeGroupEnumeration)entity.EzTypeGroup;
            switch ((int)x)
            {
                case (int)EzTypeGroupEnumeration.EzTypeA:
                    fieldsToBeExceptedFromOverride.Add("Mazad_Time");
                    fieldsToBeExceptedFromOverride.Add("Mazad_TimeR");
                    fieldsToBeExceptedFromOverride.Add("Mazad_TimeRz");
                    break;
                case (int)EzTypeGroupEnumeration.EzTypeC:
                    fieldsToBeExceptedFromOverride.Add("Mazad_Time");
                    break;
                case (int)EzTypeGroupEnumeration.EzTypeD:
                    fieldsToBeExceptedFromOverride.Add("Mazad_TimeR");
                    fieldsToBeExceptedFromOverride.Add("Mazad_TimeRz");
                    break;
                default:
                    break;
            }
            // Date and time fields are written on entity before the copy, with the same exception
            // list, so entityToBeSaved receives the converted values.
            DalnoroDateAndTimeMethods.WriteStandardDateTimeToOriginalFieldsWithException(entity, fieldsToBeExceptedFromOverride);
            DalnoroReflectionHelper.OverWriteValuesWithExceptionList(entity, entityToBeSaved, fieldsToBeExceptedFromOverride);
        }

        private static void SimpleNormalizeForRowInsert(Data.Group entity)
        {
            // Uses the same type split as the update path: the timing fields protected there for a
            // type are set to zero here.
            var x = (EzTypeGroupEnumeration)entity.EzTypeGroup;
            switch ((int)x)
            {
                case (int)EzTypeGroupEnumeration.EzTypeA:
                    entity.Mazad_Time = 0;
                    entity.Mazad_TimeR = 0;
                    entity.Mazad_TimeRz = 0;
                    break;
                case (int)EzTypeGroupEnumeration.EzTypeC:
                    entity.Mazad_Time = 0;
                    break;
                case (int)EzTypeGroupEnumeration.EzTypeD:
                    entity.Mazad_TimeR = 0;
                    entity.Mazad_TimeRz = 0;
                    break;
                default:
                    break;
            }
            // Unlike the update path, BranchCode is not in this list, so it is not cleared below.
            List<string> fieldsToBeExceptedFromOverride = new List<string>();
            fieldsToBeExceptedFromOverride.AddRange(InsertComponentCommentFieldsToBePreseved());
            fieldsToBeExceptedFromOverride.Add("P_Days");
            fieldsToBeExceptedFromOverride.Add("P_SDate");
            fieldsToBeExceptedFromOverride.Add("P_Tat");

            // Each listed property found on the entity by reflection is set to null; names with no
            // matching property are skipped.
            foreach (var fieldName in fieldsToBeExceptedFromOverride)
            {
                PropertyInfo property = entity.GetType().GetProperty(fieldName);
                if (property != null)
                {
                    property.SetValue(entity, null);
                }
            }

            // Called without an exception list, unlike the update path.
            DalnoroDateAndTimeMethods.WriteStandardDateTimeToOriginalFieldsWithException(entity, null);
        }
    }
}
