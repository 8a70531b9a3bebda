/*
 * Converts workflow card types, system configuration, calendar date formats and special groups
 * between data-layer entity classes and their DTO counterparts by copying properties one by one
 * into newly created objects. The list mappers return a fresh list, which is empty when the input
 * is null or empty, and they skip null elements. The single-object overloads for card types and
 * special groups wrap the object in a one-element list and reuse the list mapper. System
 * configuration is mapped one object at a time in each direction, while special groups are mapped
 * only from entity to DTO.
 */
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Common;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.WorkflowDto;
using Dalnoro.ServiceShared.Dto.Dalnoro;

using Dalnoro.SharedConcepts.Dto;

using Dalnoro.ServiceShared.Dto.Shared;

using Dalnoro.ServiceShared;
namespace Dalnoro.Service.HelperClasses
{
    public static partial class DtoConvertor
    {
        #region Dalnoro.NewWorkflowCardType

        /// <summary>
        /// Builds one DTO per non-null entity, in input order. Null elements are dropped rather
        /// than mapped to null, so an input of [a, null, b] yields two DTOs, and an output index
        /// need not match the input index.
        /// </summary>
        public static List<DtoWorkflowCardType> MapWorkflowCardTypeToDtoWorkflowCardType(List<NewWorkflowCardType> entities)
        {
            // The result list is created before the guard, so callers get an empty list rather
            // than null for null or empty input.
            var dtos = new List<DtoWorkflowCardType>();
            if (CollectionHelper.IsCollectionNullOrEmpty(entities))
                return dtos;
            foreach (var entity in entities)
            {
                if (entity != null)
                {
                    DtoWorkflowCardType dtoClass = new DtoWorkflowCardType();
                    // ID and IsDeleted are copied unchanged, so the DTO keeps the identity and
                    // soft-delete state of the entity it came from.
                    dtoClass.ID = entity.ID;
                    dtoClass.IsDeleted = entity.IsDeleted;
                    dtoClass.CardTypeTitle = entity.CardTypeTitle;
                    dtoClass.ValidationExpression = entity.ValidationExpression;
                    dtoClass.LowerLimitDate = entity.LowerLimitDate;
                    dtoClass.LowerLimitCode = entity.LowerLimitCode;
                    dtoClass.UpperLimitDate = entity.UpperLimitDate;
                    dtoClass.UpperLimitCode = entity.UpperLimitCode;
                    dtoClass.DeleteUserID = entity.DeleteUserID;
                    dtoClass.IsLocked = entity.IsLocked;
                    // The two access-rule IDs are passed through as plain values; no lookup of the
                    // referenced rules happens here.
                    dtoClass.NonCardAttributeAccessDataAccessRuleID = entity.NonCardAttributeAccessDataAccessRuleID;
                    dtoClass.AnyCardAttributeAccessDataAccessRuleID = entity.AnyCardAttributeAccessDataAccessRuleID;
                    dtos.Add(dtoClass);
                }
            }
            return dtos;
        }
        /// <summary>
        /// Returns null for a null entity before wrapping it. Otherwise the one-element list holds
        /// a non-null item, so FirstOrDefault returns its mapped DTO.
        /// </summary>
        public static DtoWorkflowCardType MapWorkflowCardTypeToDtoWorkflowCardType(NewWorkflowCardType entity)
        {
            if (entity == null)
                return null;
            var entities = new List<NewWorkflowCardType>() { entity };
            return MapWorkflowCardTypeToDtoWorkflowCardType(entities).FirstOrDefault();
        }

        /// <summary>
        /// Mirrors the entity-to-DTO list mapper with the same twelve properties in the opposite
        /// direction. A property added to one mapper needs adding to the other, or it is lost on a
        /// round trip.
        /// </summary>
        public static List<NewWorkflowCardType> MapDtoWorkflowCardTypeToWorkflowCardType(List<DtoWorkflowCardType> entities)
        {
            var dtos = new List<NewWorkflowCardType>();
            // Null or empty input gives an empty list, not null, matching the other list mappers.
            if (CollectionHelper.IsCollectionNullOrEmpty(entities))
                return dtos;
            foreach (var entity in entities)
            {
                // Null DTOs are skipped, so the entity list can be shorter than the input.
                if (entity != null)
                {
                    NewWorkflowCardType dtoClass = new NewWorkflowCardType ();
                    dtoClass.ID = entity.ID;
                    dtoClass.IsDeleted = entity.IsDeleted;
                    dtoClass.CardTypeTitle = entity.CardTypeTitle;
                    dtoClass.ValidationExpression = entity.ValidationExpression;
                    dtoClass.LowerLimitDate = entity.LowerLimitDate;
                    dtoClass.LowerLimitCode = entity.LowerLimitCode;
                    dtoClass.UpperLimitDate = entity.UpperLimitDate;
                    dtoClass.UpperLimitCode = entity.UpperLimitCode;
                    dtoClass.DeleteUserID = entity.DeleteUserID;
                    dtoClass.IsLocked = entity.IsLocked;
                    dtoClass.NonCardAttributeAccessDataAccessRuleID = entity.NonCardAttributeAccessDataAccessRuleID;
                    dtoClass.AnyCardAttributeAccessDataAccessRuleID = entity.AnyCardAttributeAccessDataAccessRuleID;
                    dtos.Add(dtoClass);
                }
            }
            return dtos;
        }
        /// <summary>
        /// Uses the same wrap-and-reuse pattern as the DTO overload: a null DTO returns null
        /// directly, and any other DTO maps through the list method.
        /// </summary>
        public static NewWorkflowCardType MapDtoWorkflowCardTypeToWorkflowCardType(DtoWorkflowCardType entity)
        {
            if (entity == null)
                return null;
            var entities = new List<DtoWorkflowCardType>() { entity };
            return MapDtoWorkflowCardTypeToWorkflowCardType(entities).FirstOrDefault();
        }
        #endregion
        #region SystemConfig

        /// <summary>
        /// Copies sixteen configuration values, covering signature paths, attachment and size
        /// limits, the password policy and system identity, from the entity into a new DTO. A null
        /// entity gives null.
        /// </summary>
        public static DtoDalnoroConfig MapSystemConfigToDtoSystemConfig(NewSystemConfig entity)
        {
            if (entity == null)
                return null;
            var dto = new DtoDalnoroConfig();
            dto.AddSignatureDirectoryPath = entity.AddSignatureDirectoryPath;
            dto.AddSignatureFilePath = entity.AddSignatureFilePath;
            dto.AttachFileType = entity.AttachFileType;
            dto.FailedMessagesCount = entity.FailedMessagesCount;
            dto.MaxAuditoricBuffered = entity.MaxAuditoricBuffered;
            dto.MaxFileSize = entity.MaxFileSize;
            dto.NationalCode = entity.NationalCode;
            dto.NormalUsersMail = entity.NormalUsersMail;
            dto.PasswordCannotBeNationalCode = entity.PasswordCannotBeNationalCode;
            dto.PasswordCannotBeUserName = entity.PasswordCannotBeUserName;
            dto.PasswordExpirationDays = entity.PasswordExpirationDays;
            dto.PasswordLength = entity.PasswordLength;
            dto.PasswordStrengthLevel = entity.PasswordStrengthLevel;
            dto.RemainingCharacterCount = entity.RemainingCharacterCount;
            dto.SystemCode = entity.SystemCode;
            dto.SystemName = entity.SystemName;

            return dto;
        }
        /// <summary>
        /// Copies the same sixteen properties back, in the same order, into a new entity. Unlike
        /// the forward mapper, it has no early return for a null argument.
        /// </summary>
        public static NewSystemConfig MapDtoSystemConfigToSystemConfig(DtoDalnoroConfig entity)
        {
            var dto = new NewSystemConfig();
            dto.AddSignatureDirectoryPath = entity.AddSignatureDirectoryPath;
            dto.AddSignatureFilePath = entity.AddSignatureFilePath;
            dto.AttachFileType = entity.AttachFileType;
            dto.FailedMessagesCount = entity.FailedMessagesCount;
            dto.MaxAuditoricBuffered = entity.MaxAuditoricBuffered;
            dto.MaxFileSize = entity.MaxFileSize;
            dto.NationalCode = entity.NationalCode;
            dto.NormalUsersMail = entity.NormalUsersMail;
            dto.PasswordCannotBeNationalCode = entity.PasswordCannotBeNationalCode;
            dto.PasswordCannotBeUserName = entity.PasswordCannotBeUserName;
            dto.PasswordExpirationDays = entity.PasswordExpirationDays;
            dto.PasswordLength = entity.PasswordLength;
            dto.PasswordStrengthLevel = entity.PasswordStrengthLevel;
            dto.RemainingCharacterCount = entity.RemainingCharacterCount;
            dto.SystemCode = entity.SystemCode;
            dto.SystemName = entity.SystemName;
            return dto;
        }
        #endregion

        #region DtoCalendarStandardFormat
        /// <summary>
        /// Copies the date value and its locale and Persian representations for each non-null
        /// entry. Because null entries are dropped, the output count equals the number of non-null
        /// inputs.
        /// </summary>
        public static List<DtoCalendarStandardFormat> MapCalenToDtoCalen(List<NewCalendarStandardFormat> entities)
        {
            var dtoCalenStd = new List<DtoCalendarStandardFormat>();
            // An empty list rather than null comes back for null or empty input, so callers can
            // enumerate the result without a check.
            if (CollectionHelper.IsCollectionNullOrEmpty(entities))
                return dtoCalenStd;
            foreach (var entity in entities)
            {
                if (entity != null)
                {
                    DtoCalendarStandardFormat calenStdDto = new DtoCalendarStandardFormat();
                    calenStdDto.DateValue = entity.DateValue;
                    calenStdDto.LocaleDateTime = entity.LocaleDateTime;
                    calenStdDto.PersianDateTime = entity.PersianDateTime;
                    dtoCalenStd.Add(calenStdDto);
                }
            }
            return dtoCalenStd;
        }
        /// <summary>
        /// Reverse of the calendar list mapper with the same three properties. This region has no
        /// single-item overloads, so a caller with one value must wrap it in a list.
        /// </summary>
        public static List<NewCalendarStandardFormat> MapDtoCalenToCalen(List<DtoCalendarStandardFormat> entities)
        {
            var dtoCalenStd = new List<NewCalendarStandardFormat>();
            if (CollectionHelper.IsCollectionNullOrEmpty(entities))
                return dtoCalenStd;
            foreach (var entity in entities)
            {
                if (entity != null)
                {
                    NewCalendarStandardFormat calenStdDto = new NewCalendarStandardFormat();
                    calenStdDto.DateValue = entity.DateValue;
                    calenStdDto.LocaleDateTime = entity.LocaleDateTime;
                    calenStdDto.PersianDateTime = entity.PersianDateTime;
                    dtoCalenStd.Add(calenStdDto);
                }
            }
            return dtoCalenStd;
        }
        #endregion DtoCalendarStandardFormat

        #region DtoSpecialGroup

        /// <summary>
        /// Maps only from entity to DTO; no method here converts a special group back.
        /// </summary>
        public static List<DtoSpecialGroup> MapSpecialGroupToDtoSpecialGroup(List<NewSpecialGroup> entities)
        {
            var dtos = new List<DtoSpecialGroup>();
            if (CollectionHelper.IsCollectionNullOrEmpty(entities))
                return dtos;
            foreach (var entity in entities)
            {
                if (entity != null)
                {
                    DtoSpecialGroup dtoClass = new DtoSpecialGroup();
                    // The title and the count bounds are copied as-is, and nothing here checks
                    // that MinimumCount does not exceed MaximumCount.
                    dtoClass.SpecialGroupTitle = entity.SpecialGroupTitle;
                    dtoClass.MaximumCount = entity.MaximumCount;
                    dtoClass.MinimumCount = entity.MinimumCount;
                    // This is the one property in this file that is transformed rather than
                    // copied: the DTO receives the result of DecodeToByteArray applied to the
                    // entity's WhiteListActDate, so the two types hold this value in different
                    // forms.
                    dtoClass.WhiteListActDate = entity.WhiteListActDate.DecodeToByteArray();

                    dtos.Add(dtoClass);
                }
            }
            return dtos;
        }
        /// <summary>
        /// A null entity returns null. Otherwise the entity goes through the list mapper as a
        /// single element, and FirstOrDefault picks out its DTO.
        /// </summary>
        public static DtoSpecialGroup MapSpecialGroupToDtoSpecialGroup(NewSpecialGroup entity)
        {
            if (entity == null)
                return null;
            var entities = new List<NewSpecialGroup>() { entity };
            return MapSpecialGroupToDtoSpecialGroup(entities).FirstOrDefault();
        }
        #endregion
    }
}
