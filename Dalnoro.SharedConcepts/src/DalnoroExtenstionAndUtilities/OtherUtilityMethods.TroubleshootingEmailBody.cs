using Dalnoro.SharedConcepts.Dto;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Text.RegularExpressions;
using System.Transactions;
using System.Xml;
using System.Xml.Serialization;
using Dalnoro.Common;
using System.Linq.Expressions;
using System.ComponentModel.DataAnnotations;
using MD.PersianDateTime;

namespace Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities
{
    /// <summary>
    /// The troubleshooting notice e-mail of another version of the code (its template resource
    /// and the troubleshooting entry's type, id and titles stand nowhere here); 019's
    /// TradodController builds that e-mail from its own template. This piece stays out of the build.
    /// </summary>
    public static partial class OtherUtilityMethods
    {
        public static string GetEmailBodyForNoticeMovementsTroubleshooting(DtoEmployeeSummaryInformation employee, List<DtoCalculationDailyTrubleshooting> troubleshoots, int month)
        {
            string emailBody = Utility.RECResourceToString(RECResourceFilesHelper.TrubleshootingNoticeEmail);

            var rptData = Regex.Match(emailBody, "<tbody>(.*?)<\\/tbody>", RegexOptions.Singleline);

            // Drops the 7-character "<tbody>" and 8-character "</tbody>" from the match and keeps
            // the row template between them. If the resource has no tbody, the match is empty and
            // Substring throws.
            string emailBodyPattern = rptData.Value.Substring(7, rptData.Value.Length - 15);

            PersianDateTime vdtDesiredMonth;
            PersianDateTime vdtToday = PersianDateTime.Today;

            // Only the month comes from the caller and the year is always the current Persian
            // year. The month must be 1 to 12.
            vdtDesiredMonth = new PersianDateTime(vdtToday.Year, month, 1);

            string lstrFullNameTitle = (employee.IsFemale() ? "خانم " : "آقای ") + employee.Name;
            string monthName = vdtDesiredMonth.GetPersianMonthName();
            int year = vdtDesiredMonth.Year;
            emailBody = emailBody.Replace("{fullnametitle}", lstrFullNameTitle).Replace("{monthname}", monthName).Replace("{year}", year.ToString());

            StringBuilder rptBody = new StringBuilder();
            bool trColor = false;
            foreach (var entry in troubleshoots)
            {
                // Rows with type 0 are listed only when they are new entities or have a negative
                // Id. Otherwise they are skipped and do not flip the row shading.
                if (entry.Type == 0 && !entry.isNewEntity && entry.Id >= 0)
                    continue;

                string bodyPattern = emailBodyPattern.Replace("{date}", entry.Date.GetShortPersianDate());
                // The {title} placeholder is replaced by whichever of these three runs first.
                // Later Replace calls find nothing left to replace.
                if (entry.Type != 0) bodyPattern = bodyPattern.Replace("{title}", entry.TypeTitle);
                if (entry.isNewEntity) bodyPattern = bodyPattern.Replace("{title}", entry.NewEntityTitle);
                if (entry.Id < 0) bodyPattern = bodyPattern.Replace("{title}", "ورودی/خروجی " + -entry.Id);
                if (trColor) bodyPattern = bodyPattern.Replace("text-align: center; padding: 3px;", "text-align: center; padding: 3px; background-color: #dbdbdb;");
                rptBody.Append(bodyPattern);

                // Every second listed row gets the grey background.
                trColor = !(trColor);
            }

            // The same pattern is replaced, so every tbody block in the template receives the
            // built rows.
            emailBody = Regex.Replace(emailBody, "<tbody>(.*?)<\\/tbody>", string.Format("<tbody>{0}</tbody>", rptBody), RegexOptions.Singleline);
            return emailBody;
        }
    }
}
