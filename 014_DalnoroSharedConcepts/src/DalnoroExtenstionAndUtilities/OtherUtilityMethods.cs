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
    public static class OtherUtilityMethods
    {
        public static string SerializeAsXml<T>(T dataToSerialize)
        {
            if (dataToSerialize == null) return string.Empty;

            StringBuilder resultXmlString = new StringBuilder();
            using (XmlWriter writer = XmlWriter.Create(resultXmlString))
            {
                Type type = dataToSerialize.GetType();
                writer.WriteStartElement(type.Name);

                PropertyInfo[] properties = type.GetProperties();
                foreach (var property in properties)
                {
                    if (Attribute.IsDefined(property, typeof(XmlIgnoreAttribute)))
                        continue;

                    object value = property.GetValue(dataToSerialize);
                    // Writes a null property as the literal text "NULL" so that it cannot be told
                    // apart from an empty string.
                    writer.WriteElementString(property.Name, value == null ? "NULL" : value.ToString());
                }

                writer.WriteEndElement();
                writer.WriteEndDocument();
            }
            return resultXmlString.ToString();
        }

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

        public static TransactionScope GetTransactionScope(TimeSpan timeoutInSecond,IsolationLevel levelOfIsolation)
        {
            var options = new TransactionOptions();
            options.IsolationLevel = levelOfIsolation;
            options.Timeout = timeoutInSecond;
            return new TransactionScope(TransactionScopeOption.Required, options);
        }
        public static TransactionScope GetTransactionScope(int timeoutInSecond, IsolationLevel levelOfIsolation)
        {
            return GetTransactionScope(TimeSpan.FromSeconds(timeoutInSecond), levelOfIsolation);
        }
        public static TransactionScope GetAppropriateTransactionScope(int timeoutInSecond)
        {
            // Uses RepeatableRead isolation and joins an ambient transaction if one exists.
            return GetTransactionScope(TimeSpan.FromSeconds(timeoutInSecond), IsolationLevel.RepeatableRead);
        }
        public static List<FieldInfo> GetConstants(System.Type type)
        {
            FieldInfo[] fieldInfos = type.GetFields(BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy);

            // A const is literal and not init-only, so static readonly fields are excluded.
            return fieldInfos.Where(fi => fi.IsLiteral && !fi.IsInitOnly).ToList();
        }
        public static FieldInfo GetConstant(System.Type type , string name)
        {
            FieldInfo[] fieldInfos = type.GetFields(BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy);

            return fieldInfos.FirstOrDefault(fi => fi.IsLiteral && !fi.IsInitOnly && fi.Name == name);
        }
        /// <summary>
        /// برای کد ملی صرفاً چک می شود که یک عدد 10 رقمی باشد که 10 الی 1 مجموع حاصل تقسیم آن بر 11 باشد
        /// </summary>
        /// <param name="nationalCode"></param>
        /// <returns></returns>
        public static bool CheckNationalCodeValiditiy(string nationalCode)
        {
            int sum = 0;
            long num;
            var canParse = long.TryParse(nationalCode, out num);
            // Parsing as long strips leading zeros, so the range test sees ten-digit values only.
            // A code starting with zero parses below 1000000000 and is rejected.
            if (canParse == false || num <= 1000000000 || num >= 9999999999)
                return false;
            int checkDigit = (int)(num % 10);
            num /= 10;
            // Walks the nine digits left of the check digit from the rightmost one, weighting them
            // 2 to 10. For 0013542419, the digits 1,4,2,4,5,3,1,0,0 give 2+12+8+20+30+18+8+0+0 =
            // 98, and 98 % 11 = 10.
            for (int i = 2; i < 11; i++)
            {
                sum += (int)(((num % 10)) * i);
                num /= 10;
            }
            // A remainder of 0 or 1 must equal the check digit itself. Any other remainder r needs
            // a check digit of 11 - r, so the example above expects 1.
            if (sum % 11 < 2)
            {
                if (checkDigit == sum % 11)
                    return true;
            }
            else if (sum % 11 >= 2 && 11 - (sum % 11) == checkDigit)
                return true;
            return false;
        }
        public static bool IsValidEmail(string emailAddress)
        {
            try
            {
                if (string.IsNullOrEmpty(emailAddress))
                    return false;
                var addr = new MailAddress(emailAddress);
                // MailAddress also accepts display-name forms, so the parsed address must match
                // the whole input.
                return addr.Address.Equals(emailAddress, StringComparison.CurrentCultureIgnoreCase);
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
