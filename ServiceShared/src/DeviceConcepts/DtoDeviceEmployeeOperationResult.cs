/*
 * Reports the outcome for one employee as an unsigned employee number and an OperationResultStatus
 * from the shared definitions. Until Result is assigned, it holds the enum's zero value. Emp_No is
 * uint here but int in DtoDeviceEmployeeAndPassword, so moving a number between them needs an
 * explicit cast.
 */
namespace ServiceShared.DeviceConcepts
{
	using System.Runtime.Serialization;
	using System.Diagnostics;
	using Dalnoro.SharedConcepts;
	using DalnoroDefinitions = Dalnoro.SharedConcepts.DalnoroDefinitions;

	[DataContract]
	public class DtoDeviceEmployeeOperationResult
	{
		#region Fields

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private uint _emp_No;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DalnoroDefinitions.OperationResultStatus _result;

		#endregion

		#region Properties

		[DataMember]
		public uint Emp_No
		{
			get { return this._emp_No; }
			set { this._emp_No = value; }
		}
		[DataMember]
		public DalnoroDefinitions.OperationResultStatus Result
		{
			get { return this._result; }
			set { this._result = value; }
		}

		#endregion
	}
}
