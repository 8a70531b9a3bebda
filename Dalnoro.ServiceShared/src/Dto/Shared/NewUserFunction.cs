/*
 * Grants a user a FunctionId with an access type within one application; integer fields back two
 * read-only enum views.
 */
using System;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.ServiceShared.Dto.Shared
{
    public class NewUserFunction
    {
        public int Id { get; set; }
        public Guid UserId { get; set; }
        public int FunctionId { get; set; }

        public int AccessType { get; set; }

        /// <summary>
        /// Casts AccessType on each read; nothing checks that the number is a defined member.
        /// </summary>
        public UserFunctionAccessTypeEnumeration AccessTypeEnum { get { return (UserFunctionAccessTypeEnumeration)AccessType; } }

        public int ApplicationId { get; set; }

        public ApplicationEnum ApplicationIdEnum { get { return (ApplicationEnum)ApplicationId; } }

    }
}
