/*
 * Validates a branch configuration and copies its properties onto another configuration in chosen
 * subsets. ValidateBranchConfig gathers one Invalidated status per failed rule, plus one status
 * per failed custom validator, and throws a single OperatingSystemGrapper holding them all, so the
 * caller sees every failure at once. Each Apply method first passes the source and a list of
 * property names to WriteStandardDateTimeToOriginalFieldsWithIncluded, then copies exactly those
 * properties from fromEntity to toEntity. ApplyFlaggedConfigFields leaves out a fixed set of
 * properties, including the pay-format ones, which ApplyPayFormatFields copies separately.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Dalnoro.Data;
using MD.PersianDateTime;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared;
using System.Reflection;
using LinqKit;
using System.Data.SqlClient;
using Dalnoro.Data.CustomValidation;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class ParamFileComponent : BaseComponent
    {
        /// <summary>
        /// تابعی برای اعتبار سنجی  مدل مورد نظر
        /// </summary>
        /// <param name="entity">مدل موجودیت مورد نظر</param>
        private static void ValidateBranchConfig(BranchConfig entity)
        {
            // Failures are collected rather than thrown one by one, so a config that breaks
            // several rules yields several statuses in one exception.
            var notificationList = new List<OperationResultStatus>();
            if (entity.Id < 1)
            {
                notificationList.Add(OperationResultStatus.Invalidated);
            }
            // Dates are compared as short date integers against today, so a CreatedDateTime
            // earlier than today fails, while today or any later date passes.
            if (entity.CreatedDateTime.ToShortDateInt() < PersianDateTime.Now.ToShortDateInt())
            {
                notificationList.Add(OperationResultStatus.Invalidated);
            }
            if (entity.LastStateOfChangesDateTime.ToShortDateInt() < PersianDateTime.Now.ToShortDateInt())
            {
                notificationList.Add(OperationResultStatus.Invalidated);
            }
            if (entity.LicenseEndDate < PersianDateTime.Now.ToShortDateInt())
            {
                notificationList.Add(OperationResultStatus.Invalidated);
            }
            if (entity.EndCode < entity.StartCode)
            {
                notificationList.Add(OperationResultStatus.Invalidated);
            }
            // Version must be within 0 to 100 inclusive, so both 0 and 100 pass.
            if (entity.Version < 0 || entity.Version > 100)
            {
                notificationList.Add(OperationResultStatus.Invalidated);
            }
            if (!Enum.IsDefined(typeof(PayFieldDelimiterEnum), entity.PayFieldDelimeterType))
            {
                notificationList.Add(OperationResultStatus.Invalidated);
            }
            if (!Enum.IsDefined(typeof(PayWorthlessZeroEnum), entity.PayWorthlessZero))
            {
                notificationList.Add(OperationResultStatus.Invalidated);
            }
            // A delimiter may be empty, but a non-empty one longer than five characters fails.
            if (!String.IsNullOrEmpty(entity.PayFieldDelimeter))
            {
                if (entity.PayFieldDelimeter.Length > 5)
                {
                    notificationList.Add(OperationResultStatus.Invalidated);
                }
            }
            // When the kind is Custom, an empty delimiter fails, because a custom kind needs its
            // own text.
            if (entity.PayFieldDelimeterKind == DelimiterKindEnum.Custom)
            {
                if (String.IsNullOrEmpty(entity.PayFieldDelimeter))
                {
                    notificationList.Add(OperationResultStatus.Invalidated);
                }
            }
            if (!String.IsNullOrEmpty(entity.PayTimeDelimeter))
            {
                if (entity.PayTimeDelimeter.Length > 5)
                {
                    notificationList.Add(OperationResultStatus.Invalidated);
                }
            }
            if (entity.PayTimeDelimeterKind == DelimiterKindEnum.Custom)
            {
                if (String.IsNullOrEmpty(entity.PayTimeDelimeter))
                {
                    notificationList.Add(OperationResultStatus.Invalidated);
                }
            }
            if (!String.IsNullOrEmpty(entity.Email))
            {
                if (!Regex.IsMatch(entity.Email, @"\A\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*\Z", RegexOptions.Singleline))
                {
                    notificationList.Add(OperationResultStatus.Invalidated);
                }
            }
            if (entity.CredaitNumber < 0)
            {
                notificationList.Add(OperationResultStatus.Invalidated);
            }
            // ExpireDate must lie in 1 to 30 inclusive, so 0 and 31 both fail.
            if (entity.ExpireDate > 30 || entity.ExpireDate < 1)
            {
                notificationList.Add(OperationResultStatus.Invalidated);
            }
            if (!entity.NumberOfGates.IsBetween(1, 100))
            {
                notificationList.Add(OperationResultStatus.Invalidated);
            }
            // WorkStartTime is split as hours times 100 plus minutes, for example 930 gives hour 9
            // and minute 30.
            var minute = entity.WorkStartTime % 100;
            if (!DalnoroDateAndTimeMethods.IsValidTime(entity.WorkStartTime / 100, minute))
            {
                notificationList.Add(OperationResultStatus.Invalidated);
            }
            // Only these custom validator results add text to the message; the rule checks above
            // add a status without any text.
            var validationResults = CustomValidatorChecker.CheckValidity(entity, BranchConfig.CustomValidators);
            var resultMessage = new StringBuilder();
            foreach (var r in validationResults)
            {
                notificationList.Add(r.DefaultOperationResult);
                // Each failure adds its property name and message, followed by two HTML line
                // breaks.
                resultMessage.AppendFormat("{0} {1}" + "<br />" + "<br />", r.PropertyName, r.AlternativeResultMessage);
            }
            // With no failures the method returns without throwing.
            if (notificationList.IsCollectionNullOrEmpty()) return;
            // The branch code line is appended after all failure lines, so it appears last in the
            // message.
            resultMessage.AppendFormat("شماره شعبه ما برابر با {0} می باشد"+"<br />", entity.U_Code); 
            throw new OperatingSystemGrapper(notificationList, resultMessage.ToString());
        }
        /// <summary>
        /// تابع کپی مقادیر یک شی به شیی دیگر
        /// </summary>
        /// <param name="toEntity">شیی مقصد</param>
        /// <param name="fromEntity">شیی مبدا</param>
        private static void ApplyFlaggedConfigFields(BranchConfig toEntity, BranchConfig fromEntity)
        {
            // Starts from every BranchConfig property name and removes the ones this copy must not
            // touch; removing a name that is not in the list simply does nothing.
            var includeList = typeof(BranchConfig).GetPropertyNames().ToList();
            // Every name removed below stays unchanged on toEntity after the copy.
            includeList.Remove("PasswordChangeDays");
            includeList.Remove("Is_Mor_Day");
            includeList.Remove("ActiveDirectory");
            includeList.Remove("M_M_Date");
            includeList.Remove("M_M_Date_Main");
            includeList.Remove("Mazad_Year");
            includeList.Remove("NumberOfGates");
            includeList.Remove("PayWorthlessZero");
            includeList.Remove("PayFieldDelimeterType");
            includeList.Remove("PayFieldDelimeter");
            includeList.Remove("PayTimeDelimeter");
            includeList.Remove("PayLeftZero");
            includeList.Remove("PayFormat");
            includeList.Remove("FinancialYear");
            includeList.Remove("PrintCardNumber");
            includeList.Remove("Pos_Need");
            includeList.Remove("Cno_Eq_Pno");
            includeList.Remove("Conv_C2P");
            // Runs on the source with the same filtered list, so only the properties being copied
            // are passed to it.
            DalnoroDateAndTimeMethods.WriteStandardDateTimeToOriginalFieldsWithIncluded(fromEntity, includeList);
            // Copies the listed properties from fromEntity onto toEntity, the same direction as
            // ApplyPayFormatFields and ApplyAllConfigFields.
            fromEntity.OverWriteValuesWithIncludedList(toEntity, includeList);
        }
        private static void ApplyPayFormatFields(BranchConfig toEntity, BranchConfig fromEntity)
        {
            // PayFormat is always copied, whatever its value.
            var includeList = new List<string>();
            includeList.Add("PayFormat");
            // The five detail fields are copied only for the Custom format; for any other format
            // toEntity keeps its current detail values.
            if (fromEntity.PayFormat == PayFormatEnum.Custom)
            {
                includeList.Add("PayWorthlessZero");
                includeList.Add("PayFieldDelimeterType");
                includeList.Add("PayFieldDelimeter");
                includeList.Add("PayTimeDelimeter");
                includeList.Add("PayLeftZero");
            }
            // Same two steps as the other Apply methods, limited to the pay-format names chosen
            // above.
            DalnoroDateAndTimeMethods.WriteStandardDateTimeToOriginalFieldsWithIncluded(fromEntity, includeList);
            fromEntity.OverWriteValuesWithIncludedList(toEntity, includeList);
        }
        /// <summary>
        /// تابع کپی مقادیر یک شی به شیی دیگر
        /// </summary>
        /// <param name="toEntity">شیی مقصد</param>
        /// <param name="fromEntity">شیی مبدا</param>
        private static void ApplyAllConfigFields(BranchConfig toEntity, BranchConfig fromEntity)
        {
            // The full property list is built twice, once for each call, so both calls see every
            // BranchConfig property.
            DalnoroDateAndTimeMethods.WriteStandardDateTimeToOriginalFieldsWithIncluded(fromEntity, typeof(BranchConfig).GetPropertyNames().ToList());
            fromEntity.OverWriteValuesWithIncludedList(toEntity, typeof(BranchConfig).GetPropertyNames().ToList());
        }

        /// <summary>
        /// تابع پس از کپی مقادیر یک شی به شیی دیگر
        /// </summary>
        /// <param name="toEntity">شیی مقصد</param>
        private static void WriteBranchConfigTable(BranchConfigTable toEntity)
        {
            // Registers the table entity's Id with CalendarComponent under the CalendarId key.
            CalendarComponent.AddToTable(InsertKeyFromToTable.CalendarId, toEntity.Id);
        }

        private static void ExportBranchConfigTable(BranchConfigTable toEntity)
        {
            // Does the same as WriteBranchConfigTable: registers the Id under the CalendarId key.
            CalendarComponent.AddToTable(InsertKeyFromToTable.CalendarId, toEntity.Id);
        }
    }
}
