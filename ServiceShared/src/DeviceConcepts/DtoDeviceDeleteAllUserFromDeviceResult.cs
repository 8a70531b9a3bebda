/*
 * Reports the outcome of removing all users from a device as two serialized counters, failures and
 * successes. Both are plain ints, and nothing checks that they are non-negative or add up to any
 * total.
 */
namespace ServiceShared.DeviceConcepts
{
	using System.Runtime.Serialization;
	using System.Diagnostics;

	[DataContract]
	public class DtoDeviceDeleteAllUserFromDeviceResult
	{
		#region Fields

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _countOfFail;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _countOfSuccess;

		#endregion

		#region Properties

		[DataMember]
		public int CountOfFail
		{
			get { return this._countOfFail; }
			set { this._countOfFail = value; }
		}
		[DataMember]
		public int CountOfSuccess
		{
			get { return this._countOfSuccess; }
			set { this._countOfSuccess = value; }
		}

		#endregion
	}
}
