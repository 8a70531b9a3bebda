/*
 * Checks three user activity properties, the application, the action type and the entity type,
 * against their enumerations. Each failure reports a property-specific status code, and all three
 * share the "EnumIsNotDefined" message key.
 */
using System;

using System.ComponentModel.DataAnnotations;

using Dalnoro.Data.CustomValidation;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Data.Metadata
{
    public class UserActivityMetadata
    {
        [EnumValidator(typeof(ApplicationEnum), OperationResultStatus.UserActivity_ApplicationId_EnumIsNotDefined, typeof(DalnoroSharedResource), "EnumIsNotDefined")]
        public object ApplicationId { get; set; }
        [EnumValidator(typeof(ActionTypeEnumeration), OperationResultStatus.UserActivity_ActionType_EnumIsNotDefined, typeof(DalnoroSharedResource), "EnumIsNotDefined")]
        public object ActionType { get; set; }
        [EnumValidator(typeof(EntityTypeEnumeration), OperationResultStatus.UserActivity_EntityType_EnumIsNotDefined, typeof(DalnoroSharedResource), "EnumIsNotDefined")]
        public object EntityType { get; set; }
    }
}
