/*
 * Builds plain SQL text for adding, changing and removing a device special card. Each builder
 * fills a command template with literals from ToSqlValue, then appends a change-log insert command
 * of the matching change type, so one batch writes both the card row and its log entry.
 * IsCardValid decides whether a card carries any credential at all, and Dispose closes the
 * hardware service client once.
 */
#region

using System;
using System.Data;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Migrations;
using System.Data.Entity.Spatial;
using System.Globalization;
using System.Linq;
using System.Net.NetworkInformation;
using System.Text;
using System.Transactions;
using MD.PersianDateTime;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase.Shared.BusinessObject;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using ServiceShared.DeviceConcepts;
using EntityState = System.Data.Entity.EntityState;
using Dalnoro.Business.Shared.Cache;
using System.ServiceModel;
using LinqKit;
using ChangeTypesForLog = Dalnoro.SharedConcepts.DalnoroDefinitions.ChangeTypesForLog;
using Dalnoro.ExternalResouces.HardwareService;

#endregion

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
	public partial class DeviceComponent : BaseComponent
	{
		#region[Private]
		
		private string BuildInsertSql(DeviceSpecialCard deviceSpecialCardInfo)
		{
			var sb = new StringBuilder();
			// Argument order must match the placeholders of InsertCardSql; reordering these calls
			// would put values into the wrong columns.
			sb.Append(string.Format(InsertCardSql, ToSqlValue(deviceSpecialCardInfo.Emp_No), ToSqlValue(deviceSpecialCardInfo.DeviceNumber), ToSqlValue(deviceSpecialCardInfo.Password), ToSqlValue(deviceSpecialCardInfo.WithoutFP), ToSqlValue(deviceSpecialCardInfo.Unauthorized), ToSqlValue(deviceSpecialCardInfo.FingerPrint), ToSqlValue(deviceSpecialCardInfo.Face)));
			sb.Append(SharedLogChangeDataBusinessObject.GetInsertCommand(deviceSpecialCardInfo, ChangeTypesForLog.Insert, SharedParameter));
			return sb.ToString();
		}

		private string BuildUpdateSql(DeviceSpecialCard deviceSpecialCardInfo)
		{
			var sb = new StringBuilder();
			// The device number and employee number come last, after the five changed values, so
			// they fill the final placeholders of UpdateCardSql.
			sb.Append(string.Format(UpdateCardSql, ToSqlValue(deviceSpecialCardInfo.Password), ToSqlValue(deviceSpecialCardInfo.WithoutFP), ToSqlValue(deviceSpecialCardInfo.Unauthorized), ToSqlValue(deviceSpecialCardInfo.FingerPrint), ToSqlValue(deviceSpecialCardInfo.Face), ToSqlValue(deviceSpecialCardInfo.DeviceNumber), ToSqlValue(deviceSpecialCardInfo.Emp_No)));
			sb.Append(SharedLogChangeDataBusinessObject.GetInsertCommand(deviceSpecialCardInfo, ChangeTypesForLog.Update, SharedParameter));
			return sb.ToString();
		}

		private string BuildDeleteSql(DeviceSpecialCard deviceSpecialCardInfo)
		{
			var sb = new StringBuilder();
			// Only the device number and employee number are formatted in, so these two values
			// alone pick the rows DeleteCardSql acts on.
			sb.Append(string.Format(DeleteCardSql, ToSqlValue(deviceSpecialCardInfo.DeviceNumber), ToSqlValue(deviceSpecialCardInfo.Emp_No)));
			sb.Append(SharedLogChangeDataBusinessObject.GetInsertCommand(deviceSpecialCardInfo, ChangeTypesForLog.Delete, SharedParameter));
			return sb.ToString();
		}

		/// <summary>
		/// Renders a value as a SQL literal. For example, null gives NULL, true gives 1, and
		/// O'Brien becomes N'O''Brien'. Other values use the invariant culture, so 2.5 stays 2.5
		/// whatever the server locale.
		/// </summary>
		private static string ToSqlValue(object value)
		{
			if (value == null)
				return "NULL";

			if (value is bool)
				return (bool)value ? "1" : "0";

			var text = value as string;
			if (text != null)
				return "N'" + text.Replace("'", "''") + "'";

			return Convert.ToString(value, CultureInfo.InvariantCulture);
		}

		private static bool IsCardValid(DeviceSpecialCard deviceSpecialCardInfo)
		{
			// A card is invalid only when the trimmed password is empty and WithoutFP,
			// Unauthorized, FingerPrint and Face are all false; any one of them being set makes it
			// valid.
			if ("".Equals(deviceSpecialCardInfo.Password.Trim()))
			{
				if (!deviceSpecialCardInfo.WithoutFP)
				{
					if (!deviceSpecialCardInfo.Unauthorized)
					{
						if (!deviceSpecialCardInfo.FingerPrint)
						{
							return deviceSpecialCardInfo.Face;
						}
					}
				}
			}

			return true;
		}

		protected override void Dispose(bool disposing)
		{
			// isCommunicating also serves as the disposed flag, so a second call returns before
			// closing the client or reaching the base class again.
			if (isCommunicating)
				return;

			if (disposing)
			{
				// Dispose all managed resources.
				this.hardwareService.CloseClient();
			}

			// Indicate that the instance has been disposed.
			isCommunicating = true;

			base.Dispose(disposing); // call the base class implementation
		}

		#endregion
	}
}
