using System;
#pragma warning disable 1591

namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
	/// <summary>
	/// کلاس درگاه کاربر
	/// </summary>
	public class NewUserGate
	{
		/// <summary>
		/// شماره ردیف سطر
		/// </summary>
		public Int32 Id { get; set; }
		/// <summary>
		/// UNiqueIdentifier
		/// </summary>
		public Guid UserId { get; set; }
		/// <summary>
		/// Each row pairs one user with one gate. AccessType is kept exactly as stored, with no
		/// checks here.
		/// </summary>
		public Int32 GateId { get; set; }
		public Int64 AccessType { get; set; }
		
	}
	
}
#pragma warning restore 1591
