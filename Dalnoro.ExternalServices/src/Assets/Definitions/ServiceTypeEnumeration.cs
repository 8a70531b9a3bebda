/*
 * Service kinds as bit flags: each value is a distinct power of two, so kinds combine.
 */
using System;
using System.Reflection.Emit;
namespace Dalnoro.ExternalServices.Assets.Definitions {
		/// <summary>
		/// For example, RequestService | Payroll gives 33.
		/// </summary>
		[System.Flags]
		public enum ServiceTypeEnumeration : int {
			RequestService = 1,
			HumanResource = 2,
			SelfService = 4,
			DalnoroResource = 8,
			CollectService = 16,
			Payroll = 32,
		}
}
