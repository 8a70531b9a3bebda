/*
 * Holds guest user data for a device: id, authentication type, password, expiry in two forms, full
 * name, an optional card number, two ActiveTermEnum values and a meal limit. All ten properties
 * are data members. The two ActiveTermEnum fields and MaxMeals start from
 * DeviceRuntime.ConstantLookup values when built with new, but DataContractSerializer skips
 * constructors and field initializers. A deserialized instance therefore keeps zero for any of
 * these that the payload omits.
 */
namespace ServiceShared.DeviceConcepts
{
	using System;
	using System.Runtime.Serialization;
	using System.Diagnostics;
	using ServiceShared.Enums;

	[DataContract]
	public class DtoDeviceGuestInfo
	{
		#region Fields

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private uint _userId;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _authenticationType;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _password;
		/// <summary>
		/// ExpireDate (int) and ExpireDateTime (DateTime) are stored separately and never kept in
		/// step here. A caller who sets one must set the other if both will be read.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _expireDate;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime _expireDateTime;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _fullName;
		/// <summary>
		/// Nullable, so null stays distinct from a card value of 0.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int64? _userDeviceCard;
		/// <summary>
		/// The explicit cast turns the looked-up number into ActiveTermEnum without checking that
		/// it is a defined member.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private ActiveTermEnum _vadeNo1To8 = (ActiveTermEnum)DeviceRuntime.ConstantLookup.c3465a1c4dca68bfd73b6f3e7f388b848(97348);
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private ActiveTermEnum _vadeNo9To16 = (ActiveTermEnum)DeviceRuntime.ConstantLookup.c3465a1c4dca68bfd73b6f3e7f388b848(97352);
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _maxMeals = DeviceRuntime.ConstantLookup.c3465a1c4dca68bfd73b6f3e7f388b848(97356);

		#endregion

		#region Properties

		[DataMember]
		public uint UserId
		{
			get { return this._userId; }
			set { this._userId = value; }
		}
		[DataMember]
		public int AuthenticationType
		{
			get { return this._authenticationType; }
			set { this._authenticationType = value; }
		}
		[DataMember]
		public string Password
		{
			get { return this._password; }
			set { this._password = value; }
		}
		[DataMember]
		public int ExpireDate
		{
			get { return this._expireDate; }
			set { this._expireDate = value; }
		}
		[DataMember]
		public ActiveTermEnum VadeNo1To8
		{
			get { return this._vadeNo1To8; }
			set { this._vadeNo1To8 = value; }
		}
		[DataMember]
		public ActiveTermEnum VadeNo9To16
		{
			get { return this._vadeNo9To16; }
			set { this._vadeNo9To16 = value; }
		}
		[DataMember]
		public int MaxMeals
		{
			get { return this._maxMeals; }
			set { this._maxMeals = value; }
		}

		[DataMember]
		public DateTime ExpireDateTime
		{
			get { return this._expireDateTime; }
			set { this._expireDateTime = value; }
		}
		[DataMember]
		public string FullName
		{
			get { return this._fullName; }
			set { this._fullName = value; }
		}
		[DataMember]
		public Int64? UserDeviceCard
		{
			get { return this._userDeviceCard; }
			set { this._userDeviceCard = value; }
		}

		#endregion
	}
}
