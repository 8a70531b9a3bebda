/*
 * Links one user, by UserId and by the User object, to a section number within an application; the
 * application id is stored as an integer and read as ApplicationEnum by a plain cast.
 */
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Data
{
	public class UserSection : EntityBaseType
	{
		#region Properties

		#region Main

		public int Id { get; set; }

        public System.Guid UserId { get; set; }

        public int Reserve1 { get; set; }

        public int Sec_No { get; set; }

        public int Reserve2 { get; set; }

        public int ApplicationId { get; set; }

        public ApplicationEnum ApplicationIdEnum { get { return (ApplicationEnum)ApplicationId; } }

        public int Reserve4 { get; set; }

        #endregion

		#endregion

        #region Foreign Keys Objects

        public virtual User User { get; set; }

        #endregion
    }
}
