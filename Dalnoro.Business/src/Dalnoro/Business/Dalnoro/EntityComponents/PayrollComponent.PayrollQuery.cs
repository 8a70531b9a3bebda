/*
 * Builds and post-processes a payroll inquiry over the Karkerd table for a set of employees in one
 * year and month. BuildPayrollQuery turns each inquiry field's caption into a SELECT column. When
 * a caption holds an operator character, matching card titles are converted to minutes with
 * dbo.Time2Min and the whole expression is converted back with dbo.Min2Time. FillPayrollTable then
 * reformats a result table. It relies on column i of the table matching p1_InquiryFields[i], so
 * callers must pass fields in the same order used to build the query.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Linq;
using System.Linq.Expressions;
using Dalnoro.Common;
using Dalnoro.Data;
using Dalnoro.SharedConcepts;
using Singletons;
using CardTimerCounterEnumeration = Dalnoro.SharedConcepts.DalnoroDefinitions.CardTimerCounterEnumeration;
using PayrollFieldTypeEnumeration = Dalnoro.SharedConcepts.DalnoroDefinitions.PayrollFieldTypeEnumeration;
using RsTypeEnumeration = Dalnoro.SharedConcepts.DalnoroDefinitions.RsTypeEnumeration;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    /// <summary>
    /// مولفه مدیریت حقوق و دستمزد
    /// </summary>
    public partial class PayrollComponent : BaseComponent
    {

        /// <summary>
        /// استخراج رسید لیست اطلاعاتی با فیلترهای ارائه شده
        /// </summary>
        private string BuildPayrollQuery(
            List<PayStructure> p0_InquiryFields,
            List<int> p1_employeeNoList,
            int p2_Year,
            int p3_Month)
        {
            using (CardComponent cardComponent = (CardComponent)CardComponent.NewObject(this.UserProfile.DataContext, this.AuthenticationTicket))
            {
                // Every card is loaded (the predicate accepts all rows), because any card title
                // may appear inside a caption.
                List<Card> cards = cardComponent.QueryCards(row => true, StringListHolder.Items).ToList();
                List<string> stringList = new List<string>();
                foreach (PayStructure payStructure in p0_InquiryFields)
                {
                    string str1 = payStructure.Caption.ToPersianString();
                    bool flag = false;
                    // Only captions that contain an operator character are rewritten, and
                    // EmployeeNo fields never are.
                    if (payStructure.Index != PayrollFieldTypeEnumeration.EmployeeNo && str1.Any<char>(IsCombinationalOperator))
                    {
                        foreach (Card card in cards)
                        {
                            // Fix cards are matched by ShortTitle only when they count time; any
                            // other card is matched by TotalTitle whatever its TimerCounter is.
                            if (card.RsType == RsTypeEnumeration.Fix)
                            {
                                if (card.TimerCounter == CardTimerCounterEnumeration.Time && !string.IsNullOrEmpty(card.ShortTitle) && str1.IndexOf(card.ShortTitle.ToPersianString(), StringComparison.InvariantCultureIgnoreCase) >= 0)
                                {
                                    string shortTitle = card.ShortTitle.ToPersianString();
                                    // For example, with short title A, the caption A+B becomes
                                    // dbo.Time2Min(A)+B.
                                    str1 = str1.Replace(shortTitle, string.Format("dbo.Time2Min({0})", shortTitle));
                                    flag = true;
                                }
                            }
                            else if (!string.IsNullOrEmpty(card.TotalTitle) && str1.IndexOf(card.TotalTitle.ToPersianString(), StringComparison.InvariantCultureIgnoreCase) >= 0)
                            {
                                string totalTitle = card.TotalTitle.ToPersianString();
                                str1 = str1.Replace(totalTitle, string.Format("dbo.Time2Min({0})", totalTitle));
                                flag = true;
                            }
                        }
                        if (flag)
                        {
                            // Continuing the example, the result is
                            // dbo.Min2Time(dbo.Time2Min(A)+B), so the arithmetic runs in minutes
                            // and the answer comes back as a time.
                            str1 = string.Format("dbo.Min2Time({0})", str1);
                        }
                    }
                    // A SumField expression is added without an alias. Other fields are aliased by
                    // their enum name through string.Format.
                    if (payStructure.Index == PayrollFieldTypeEnumeration.SumField)
                        stringList.Add(str1);
                    else
                        stringList.Add(string.Format("{0} AS [{1}]", str1, payStructure.Index));
                }
                string str4 = string.Join(", ", stringList);
                string str5 = string.Join<int>(", ", p1_employeeNoList);
                return string.Format("SELECT {0} FROM Karkerd WHERE Emp_No IN ({1}) AND Year = {2} AND Month = {3} ORDER BY Emp_No", str4, str5, p2_Year, p3_Month);
            }
        }

        private string FillPayrollTable(DataTable p0_Table, List<PayStructure> p1_InquiryFields, BranchConfig p2_BranchConfig)
        {
            // An empty result gives an empty string instead of a serialized empty table.
            if (p0_Table.Rows.Count < 1)
                return string.Empty;
            // Clone copies the schema without rows, so column types can be changed before any data
            // is imported.
            DataTable dataTable = p0_Table.Clone();
            for (int index = 0; index < dataTable.Columns.Count; ++index)
            {
                PayrollFieldTypeEnumeration payrollFieldTypeEnumeration = p1_InquiryFields[index].Index;
                // This test depends on the numeric order of the enum: every value from SwapTimeA
                // to SwapTimeB becomes a string column.
                if (payrollFieldTypeEnumeration == PayrollFieldTypeEnumeration.FlyingTime || (payrollFieldTypeEnumeration >= PayrollFieldTypeEnumeration.SwapTimeA && payrollFieldTypeEnumeration <= PayrollFieldTypeEnumeration.SwapTimeB))
                    dataTable.Columns[index].DataType = typeof(string);
            }
            for (int index = 0; index < p0_Table.Rows.Count; ++index)
            {
                // ImportRow appends the row, so the new row sits at the same index as its source
                // row.
                dataTable.ImportRow(p0_Table.Rows[index]);
                DataRow row = dataTable.Rows[index];
                for (int field = 0; field < p1_InquiryFields.Count; ++field)
                {
                    PayrollFieldTypeEnumeration payrollFieldTypeEnumeration = p1_InquiryFields[field].Index;
                    int num;
                    switch (payrollFieldTypeEnumeration)
                    {
                        case PayrollFieldTypeEnumeration.WorkExtraTime:
                            // FormatPaddedCode reformats the value using the branch's
                            // MinutesInHour setting.
                            row[field] = FormatPaddedCode(row[field].ToString(), p2_BranchConfig.MinutesInHour);
                            break;
                        case PayrollFieldTypeEnumeration.ExcessTime:
                            // The time is stored as its absolute number of minutes.
                            num = Math.Abs(row[field].ToString().Time2Min());
                            row[field] = num.ToString();
                            break;
                        case PayrollFieldTypeEnumeration.SwapTimeC:
                            // Integer division halves the minutes, for example 7 becomes 3.
                            num = row[field].ToString().Time2Min() / 2;
                            row[field] = num.ToString();
                            break;
                        case PayrollFieldTypeEnumeration.SwapTimeD:
                            // Only the remainder of dividing by two is kept, for example 7 becomes
                            // 1.
                            num = row[field].ToString().Time2Min() % 2;
                            row[field] = num.ToString();
                            break;
                    }
                }
            }
            // The reformatted copy is serialized; the caller's table is never modified.
            return dataTable.Serialize();
        }
    }
}
