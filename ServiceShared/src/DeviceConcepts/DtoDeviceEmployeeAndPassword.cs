/*
 * Pairs an employee number with a password string as a data contract. Nothing validates either
 * value, so a null password is stored and serialized as given.
 */
namespace ServiceShared.DeviceConcepts
{
	using System.Runtime.Serialization;
	using System.Diagnostics;

	[DataContract]
	public class DtoDeviceEmployeeAndPassword
	{
		#region Fields

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _emp_No;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _password;

		#endregion

		#region Properties

		[DataMember]
		public int Emp_No
		{
			get { return this._emp_No; }
			set { this._emp_No = value; }
		}

		[DataMember]
		public string Password
		{
			get { return this._password; }
			set { this._password = value; }
		}

		#endregion
	}
}
