/*
 * Groups a connection flag, a short record count, and three public fields ver, sysCode and a
 * nullable dateTime. It has no DataContract attributes. The three lowercase members are bare
 * fields, not properties.
 */
namespace ServiceShared.DeviceConcepts
{
	using System;
	using System.Diagnostics;

	public partial class DtoDeviceInfoTestLink
	{
		#region Fields

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool _isConnected;
		public string ver;
		public string sysCode;
		public DateTime? dateTime;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int16 _recordsCount;

		#endregion

		#region Properties

		public bool IsConnected
		{
			get { return this._isConnected; }
			set { this._isConnected = value; }
		}
		/// <summary>
		/// Int16 caps the count at 32767, so a larger count must be narrowed before it is stored.
		/// </summary>
		public Int16 RecordsCount
		{
			get { return this._recordsCount; }
			set { this._recordsCount = value; }
		}

		#endregion
	}
}
