/*
 * Links a user Guid to an Emp_No within one application.
 */
using System;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.ServiceShared.Dto.Shared
{
    public class NewUserEmployee
    {
        public int Id { get; set; }
        public Guid UserId { get; set; }
        public long Emp_No { get; set; }
        public  int ApplicationId { get; set; }

        /// <summary>
        /// Casts ApplicationId on every read; an int with no matching enum member still casts
        /// without error.
        /// </summary>
        public ApplicationEnum ApplicationIdEnum { get { return (ApplicationEnum)ApplicationId; } }
    }
}
