/*
 * Records one logged activity: the optional user who acted, the application, the time, the client
 * IP, the entity and action involved, plus path, request, response, timing and checksum fields.
 * Integer codes are stored raw, and read-only properties cast them to their enums. Further
 * attributes for these properties are declared on UserActivityMetadata through MetadataType.
 */
using System.ComponentModel.DataAnnotations;
using Dalnoro.Data.Metadata;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Data
{
	[MetadataType(typeof(UserActivityMetadata))]
	public class UserActivity : EntityBaseType
	{
		#region Properties

		#region Main

		public int Id { get; set; }

        /// <summary>
        /// Nullable, so an activity can be stored without a user.
        /// </summary>
        public System.Guid? UserId { get; set; }

        public int ApplicationId { get; set; }

        public ApplicationEnum ApplicationIdEnum { get { return (ApplicationEnum)ApplicationId; } }

        public System.DateTime ActivityDate { get; set; }

        public string ClientIp { get; set; }

        public int MenuCode { get; set; }

        public System.Int64? EntityId { get; set; }

        public int EntityType { get; set; }

        /// <summary>
        /// Plain cast with no check, so a code missing from EntityTypeEnumeration still converts.
        /// </summary>
        public EntityTypeEnumeration EntityTypeEnum { get { return (EntityTypeEnumeration)EntityType; } }

        public int ActionType { get; set; }

        public ActionTypeEnumeration ActionTypeEnum { get { return (ActionTypeEnumeration)ActionType; } }

        public string Description { get; set; }

        public string Path { get; set; }

        public string Request { get; set; }

        public string Response { get; set; }

        public string Title { get; set; }

        public int ExecutionTime { get; set; }

        public long Checksum { get; set; }

        #endregion

		#endregion

        #region Foreign Keys Objects

        public virtual User User { get; set; }

        #endregion
    }
}
