using System;
using System.Data;

namespace WorkFlows.Model
{
    /// <summary>
    /// A request card type (WF_CardType) with the action its card runs: whether it may be requested,
    /// for how many days, how often, and what it needs and sends.
    /// </summary>
    public class WFCardTypeRow : BaseRow
    {
        public WFCardTypeRow()
        {
        }

        /// <summary>Reads a WF_CardType row; a card with no type (null columns) reads as not permitted.</summary>
        public WFCardTypeRow(DataRow row)
        {
            if (row == null)
                return;
            CardTypeCode = Convert.ToInt16(Value(row, "CardTypeCode") ?? 0);
            Title = Convert.ToString(Value(row, "Title"));
            IsPermission = Convert.ToBoolean(Value(row, "IsPermission") ?? false);
            RequestValidDays = Convert.ToInt32(Value(row, "RequestValidDays") ?? 0);
            LimitCount = Convert.ToInt32(Value(row, "LimitCount") ?? 0);
            PrintAccess = Convert.ToBoolean(Value(row, "PrintAccess") ?? false);
            SendEmail = Convert.ToBoolean(Value(row, "SendEmail") ?? false);
            SendSms = Convert.ToBoolean(Value(row, "SendSms") ?? false);
            NeedDesc = Convert.ToBoolean(Value(row, "NeedDesc") ?? false);
            NeedTaker = Convert.ToBoolean(Value(row, "NeedTaker") ?? false);
            SE2M = Convert.ToBoolean(Value(row, "SE2M") ?? false);
            IsAttach = Convert.ToBoolean(Value(row, "IsAttach") ?? false);
            ActionId = Convert.ToInt32(Value(row, "WF_ActionID") ?? 0);
        }

        public short CardTypeCode { get; set; }
        public string Title { get; set; }
        public bool IsPermission { get; set; }
        public int RequestValidDays { get; set; }
        public int LimitCount { get; set; }
        public bool PrintAccess { get; set; }
        public bool SendEmail { get; set; }
        public bool SendSms { get; set; }
        public bool NeedDesc { get; set; }
        public bool NeedTaker { get; set; }
        public bool SE2M { get; set; }
        public bool IsAttach { get; set; }
        public int ActionId { get; set; }

        private static object Value(DataRow row, string column)
        {
            return row.Table.Columns.Contains(column) && !(row[column] is DBNull) ? row[column] : null;
        }
    }
}
