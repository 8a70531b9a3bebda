/*
 * Reports the result of saving attendance records read from one device: the device, an overall
 * status, optional detail text and a count per record outcome. Each property is a plain get/set
 * over a private field and carries DataMember, so all seven cross the WCF boundary; the fields are
 * hidden from the debugger so it shows only the properties. With no constructor, unset counts
 * arrive as 0 and AdditionInfo as null.
 */
namespace ServiceShared.DeviceConcepts
{
	using System.Runtime.Serialization;
	using Dalnoro.SharedConcepts.Dto;
	using System.Diagnostics;
	using Dalnoro.SharedConcepts;
	using DalnoroDefinitions = Dalnoro.SharedConcepts.DalnoroDefinitions;

	/// <summary>
	/// Attendance counterpart of the readout result without the inserted-record list; counts are
	/// independent and not checked against CountOfRecords.
	/// </summary>
	[DataContract]
	public class DtoDeviceAttendanceSaveResult
	{
		#region Fields

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _deviceNumber;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DalnoroDefinitions.OperationResultStatus _result;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _additionInfo;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _countOfRecords;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _countOfSuccessfulRecords;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _countOfFailedRecords;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _countOfAlreadyExistRecords;

		#endregion

		#region Properties

		/// <summary>
		/// No range check is made, and an unset value reads as 0.
		/// </summary>
		[DataMember]
		public int DeviceNumber
		{
			get { return this._deviceNumber; }
			set { this._deviceNumber = value; }
		}
		/// <summary>
		/// An unset Result holds the enum's zero value, whatever member that is.
		/// </summary>
		[DataMember]
		public DalnoroDefinitions.OperationResultStatus Result
		{
			get { return this._result; }
			set { this._result = value; }
		}
		/// <summary>
		/// Stays null unless assigned, so receivers must allow for null.
		/// </summary>
		[DataMember]
		public string AdditionInfo
		{
			get { return this._additionInfo; }
			set { this._additionInfo = value; }
		}
		[DataMember]
		public int CountOfRecords
		{
			get { return this._countOfRecords; }
			set { this._countOfRecords = value; }
		}
		[DataMember]
		public int CountOfSuccessfulRecords
		{
			get { return this._countOfSuccessfulRecords; }
			set { this._countOfSuccessfulRecords = value; }
		}
		[DataMember]
		public int CountOfFailedRecords
		{
			get { return this._countOfFailedRecords; }
			set { this._countOfFailedRecords = value; }
		}
		[DataMember]
		public int CountOfAlreadyExistRecords
		{
			get { return this._countOfAlreadyExistRecords; }
			set { this._countOfAlreadyExistRecords = value; }
		}

		#endregion
	}
}
