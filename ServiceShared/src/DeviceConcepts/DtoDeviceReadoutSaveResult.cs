/*
 * Summarizes saving records read from a device. It holds the device number, an overall
 * OperationResultStatus, free-text extra info, four record counters and the DtoDataFile records
 * that were inserted. The constructor gives InsertedRecords an empty list, so callers can Add to
 * it right away, but the setter replaces the list and also accepts null.
 */
namespace ServiceShared.DeviceConcepts
{
	using System.Collections.Generic;
	using System.Runtime.Serialization;
	using Dalnoro.SharedConcepts.Dto;
	using System.Diagnostics;
	using Dalnoro.SharedConcepts;
	using DalnoroDefinitions = Dalnoro.SharedConcepts.DalnoroDefinitions;

	[DataContract]
	public class DtoDeviceReadoutSaveResult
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
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private List<DtoDataFile> _insertedRecords;

		#endregion

		#region Ctors

		public DtoDeviceReadoutSaveResult()
		{
			// DataContractSerializer does not run this constructor. A deserialized instance holds
			// whatever list the payload carries, or null if it carries none.
			this._insertedRecords = new List<DtoDataFile>();
		}

		#endregion

		#region Properties

		[DataMember]
		public int DeviceNumber
		{
			get { return this._deviceNumber; }
			set { this._deviceNumber = value; }
		}
		[DataMember]
		public DalnoroDefinitions.OperationResultStatus Result
		{
			get { return this._result; }
			set { this._result = value; }
		}
		[DataMember]
		public string AdditionInfo
		{
			get { return this._additionInfo; }
			set { this._additionInfo = value; }
		}
		/// <summary>
		/// The four counters are independent. For example, 10 records split into 7 successful, 2
		/// failed and 1 already existing only add up if the caller sets all four consistently.
		/// </summary>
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
		/// <summary>
		/// The getter returns the live list, so items added through it change this object's state
		/// directly.
		/// </summary>
		[DataMember]
		public List<DtoDataFile> InsertedRecords
		{
			get { return this._insertedRecords; }
			set { this._insertedRecords = value; }
		}

		#endregion
	}
}
