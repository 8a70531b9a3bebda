/*
 * Assigns a user to a Sec_No within one application.
 */
using System;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.ServiceShared.Dto.Shared
{
    public class NewUserSection
    {
        public int Id { get; set; }
        public Guid UserId { get; set; }
        public int Sec_No { get; set; }

        public int ApplicationId { get; set; }

        /// <summary>
        /// Read-only view of ApplicationId, recomputed on each access instead of stored.
        /// </summary>
        public ApplicationEnum ApplicationIdEnum { get { return (ApplicationEnum)ApplicationId; } }
    }
}
