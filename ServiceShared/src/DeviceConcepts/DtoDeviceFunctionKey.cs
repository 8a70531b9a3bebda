/*
 * Describes one device key: the Key it refers to, the KeyFunction action assigned to it, and a
 * card number and title. All four members are serialized as a data contract. Until assigned, the
 * two enum members hold their zero value, CardNumber holds 0 and CardTitle holds null.
 */
namespace ServiceShared.DeviceConcepts
{
	using System.Runtime.Serialization;
	using System.Diagnostics;
	using Dalnoro.SharedConcepts;
	using DalnoroDefinitions = Dalnoro.SharedConcepts.DalnoroDefinitions;

	[DataContract]
	public class DtoDeviceFunctionKey
	{
		#region Fields

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _cardNumber;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _cardTitle;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DalnoroDefinitions.DeviceKeyActionEnumeration _keyFunction;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DalnoroDefinitions.DeviceKeyEnumeration _key;

		#endregion

		#region Properties

		[DataMember]
		public int CardNumber
		{
			get { return this._cardNumber; }
			set { this._cardNumber = value; }
		}
		[DataMember]
		public string CardTitle
		{
			get { return this._cardTitle; }
			set { this._cardTitle = value; }
		}
		[DataMember]
		public DalnoroDefinitions.DeviceKeyActionEnumeration KeyFunction
		{
			get { return this._keyFunction; }
			set { this._keyFunction = value; }
		}
		[DataMember]
		public DalnoroDefinitions.DeviceKeyEnumeration Key
		{
			get { return this._key; }
			set { this._key = value; }
		}

		#endregion
	}
}
