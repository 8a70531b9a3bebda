/*
 * Records one user action: the application and menu, the time, the client IP, the action type, an
 * optional entity and a description.
 */
using System;

namespace Dalnoro.ServiceShared.Dto.Shared
{
    public class NewUserActivity
    {
        public int Id { get; set; }

        /// <summary>
        /// Nullable, so an activity can be stored without a user.
        /// </summary>
        public Guid? UserId { get; set; }

        public int ApplicationId { get; set; }

        public DateTime ActivityDate { get; set; }

        public string ClientIp { get; set; }

        public int MenuCode { get; set; }

        public int Reserve1 { get; set; }

        public long? EntityId { get; set; }

        public int Reserve2 { get; set; }

        public int ActionType { get; set; }
        public string Description { get; set; }
    }
}
