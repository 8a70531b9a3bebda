/*
 * Static helpers that read type metadata by reflection (table names, public constants), write an
 * object's public properties as flat XML, build T-SQL string literals, create TransactionScope
 * objects with a timeout and isolation level, and check national codes and email addresses. The
 * methods share no state and need no call order; each one works only from its arguments.
 */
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
    public static partial class OtherUtilityMethods
    {
        /// <summary>
        /// The table an entity type is stored in: its TableName constant where the entity declares
        /// one (Device gives "Devices"), else the type's own name.
        /// </summary>
        public static string GetDbTableName(this Type entityType)
        {
            var tableName = entityType.GetField("TableName", BindingFlags.Public | BindingFlags.Static);
            // IsLiteral lets only a const field count, so a static readonly TableName falls back
            // to the type name.
            return tableName != null && tableName.IsLiteral ? (string)tableName.GetRawConstantValue() : entityType.Name;
        }

        /// <summary>
        /// Writes one element named after the runtime type, with one child per public property that
        /// lacks XmlIgnore, holding the value's ToString() or the text NULL. For example, a Person
        /// with Name "A" and a null Age gives Person/Name=A, Person/Age=NULL. A null argument
        /// yields an empty string rather than XML.
        /// </summary>
        public static string SerializeAsXml<T>(this T dataToSerialize)
        {
            if (dataToSerialize == null) return string.Empty;

            StringBuilder resultXmlString = new StringBuilder();
            using (XmlWriter writer = XmlWriter.Create(resultXmlString))
            {
                // The runtime type is used, not T, so a derived object passed as its base type
                // still writes the derived type's properties and name.
                Type type = dataToSerialize.GetType();
                writer.WriteStartElement(type.Name);

                PropertyInfo[] properties = type.GetProperties();
                foreach (var property in properties)
                {
                    if (Attribute.IsDefined(property, typeof(XmlIgnoreAttribute)))
                        continue;

                    object value = property.GetValue(dataToSerialize);
                    writer.WriteElementString(property.Name, value == null ? "NULL" : value.ToString());
                }

                writer.WriteEndElement();
                writer.WriteEndDocument();
            }
            return resultXmlString.ToString();
        }

        /// <summary>
        /// The value as a T-SQL string literal for the command texts built with string.Format:
        /// N'...' with each quote doubled, and NULL for no value.
        /// </summary>
        public static string Quote(string value)
        {
            return value == null ? "NULL" : "N'" + value.Replace("'", "''") + "'";
        }

        /// <summary>
        /// TransactionScopeOption.Required joins an ambient transaction if one exists, otherwise
        /// starts a new one with these options.
        /// </summary>
        public static TransactionScope GetTransactionScope(TimeSpan timeoutInSecond,IsolationLevel levelOfIsolation)
        {
            var options = new TransactionOptions();
            options.IsolationLevel = levelOfIsolation;
            options.Timeout = timeoutInSecond;
            return new TransactionScope(TransactionScopeOption.Required, options);
        }
        public static TransactionScope GetTransactionScope(int timeoutInSecond, IsolationLevel levelOfIsolation)
        {
            // Converts whole seconds, so 30 becomes a 30-second timeout.
            return GetTransactionScope(TimeSpan.FromSeconds(timeoutInSecond), levelOfIsolation);
        }
        public static TransactionScope GetAppropriateTransactionScope(int timeoutInSecond)
        {
            // Uses a fixed RepeatableRead isolation level with only the timeout chosen by the
            // caller.
            return GetTransactionScope(TimeSpan.FromSeconds(timeoutInSecond), IsolationLevel.RepeatableRead);
        }
        public static List<FieldInfo> GetConstants(System.Type type)
        {
            FieldInfo[] fieldInfos = type.GetFields(BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy);

            // IsLiteral with !IsInitOnly keeps const fields and drops static readonly ones;
            // FlattenHierarchy also brings in public constants of base classes.
            return fieldInfos.Where(fi => fi.IsLiteral && !fi.IsInitOnly).ToList();
        }
        public static FieldInfo GetConstant(System.Type type , string name)
        {
            FieldInfo[] fieldInfos = type.GetFields(BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy);

            // Returns null when no constant has this exact, case-sensitive name.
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
            long remainingDigits;
            var canParse = long.TryParse(nationalCode, out remainingDigits);
            // Parsing as long strips leading zeros, so the length and digits are checked on the
            // input text and a code starting with zero is still accepted.
            if (canParse == false || nationalCode.Length != 10 || !nationalCode.All(char.IsDigit) || remainingDigits >= 9999999999)
                return false;
            // The last digit is the check digit; the loop then weights the other nine digits from
            // right to left by 2 up to 10, so the leftmost digit gets weight 10.
            int checkDigit = (int)(remainingDigits % 10);
            remainingDigits /= 10;
            for (int i = 2; i < 11; i++)
            {
                sum += (int)(((remainingDigits % 10)) * i);
                remainingDigits /= 10;
            }
            // A remainder of 0 or 1 must equal the check digit itself; otherwise the check digit
            // must be 11 minus the remainder, e.g. a remainder of 7 requires a check digit of 4.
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
                return addr.Address.Equals(emailAddress, StringComparison.CurrentCultureIgnoreCase);
            }
            catch (Exception)
            {
                // Parsing errors from MailAddress end up here, so malformed input gives false
                // instead of an exception.
                return false;
            }
        }
    }
}
