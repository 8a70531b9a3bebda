/*
 * Links one user, by UserId and by the User object, to a function in an application. The access
 * type and the application are stored as raw integers and read through properties that cast them
 * to their enums.
 */
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Data
{
	public class UserFunction : EntityBaseType
	{
		#region Properties

		#region Main

		public int Id { get; set; }

        public System.Guid UserId { get; set; }

        public int Reserve1 { get; set; }

        public int FunctionId { get; set; }

        public int Reserve2 { get; set; }

        public int AccessType { get; set; }

        /// <summary>
        /// Cast only, so unknown codes pass through unchanged.
        /// </summary>
        public UserFunctionAccessTypeEnumeration AccessTypeEnum { get { return (UserFunctionAccessTypeEnumeration)AccessType; } }

        public int ApplicationId { get; set; }

        public ApplicationEnum ApplicationIdEnum { get { return (ApplicationEnum)ApplicationId; } }

        #endregion

		#endregion

        #region Foreign Keys Objects

        public virtual User User { get; set; }

        #endregion
    }
}
