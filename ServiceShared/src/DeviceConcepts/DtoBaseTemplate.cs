/*
 * Carries a raw template byte array and the unsigned id of the user it belongs to, as two
 * serialized data members. Nothing checks the array, so null or empty data is stored as given.
 */
namespace ServiceShared.DeviceConcepts
{
	using System.Runtime.Serialization;
	using System.Diagnostics;

	[DataContract]
	public partial class DtoBaseTemplate
	{
		#region Fields

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private byte[] _templateData;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private uint _userId;

		#endregion

		#region Properties

		[DataMember]
		public byte[] TemplateData
		{
			get { return this._templateData; }
			set { this._templateData = value; }
		}

		[DataMember]
		public uint UserId
		{
			get { return this._userId; }
			set { this._userId = value; }
		}

		#endregion
	}
}
