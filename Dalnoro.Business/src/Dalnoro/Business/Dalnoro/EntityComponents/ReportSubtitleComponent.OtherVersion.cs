using Dalnoro.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Transactions;
using Dalnoro.Common.Predicate;
using Dalnoro.Data.CustomValidation;
using Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.ExternalResouces.ActionMessage;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    // Another version of this component, moved unchanged: adding, editing and deleting a subtitle
    // run through DalnoroEntities.RunTransaction, a Password, DalnoroEntityFactory and
    // DalnoroMessageActionTitle (which stand nowhere), a ReportSubtitleNumber column (this version's
    // ReportSubtitle has none) and the business object's InsertWithDetail.
    public partial class ReportSubtitleComponent
    {
        /// <summary>
        /// اضافه کردن یک سطر به جدول زیرنویس گزارش
        /// </summary>
        /// <param name="entity">شیئ مورد نظر</param>
        /// <returns>شیئ اضافه شده</returns>
        public ReportSubtitle AddReportSubtitle(ReportSubtitle entity)
        {
            // Checks run before the transaction opens, so a rejected entity never starts one; the
            // duplicate check goes last so malformed input reports its field errors first.
            ReportSubtitleBeforeSave(entity);
            ReportSubtitleCoreCheck(entity);
            // The duplicate lookup uses ReportCode, the same key Update and Delete search by, so
            // two rows with one ReportCode are refused here.
            CheckForDuplicate(entity);
            ReportSubtitle tr;
            using (var trn = new TransactionScope(Database.RunTransaction()))
            {
                var operationObject = new ReportSubtitleBusinessObject(Database);
                var logBusiness = new LogChangeDataBusinessObject(Database, Password);
                // The log gets the returned row rather than the input, so it records whatever the
                // insert produced.
                tr = operationObject.InsertWithDetail(entity);
                logBusiness.InsertNewLog(tr, ChangeTypesForLog.Insert);
                // Without Complete the scope rolls back on dispose, so an exception from the
                // insert or the log leaves neither row behind.
                trn.Complete();
            }
            return tr;
        }

        /// <summary>
        /// ویرایش یک سطر از جدول زیرنویس گزارش
        /// </summary>
        /// <param name="entity">شیئ مورد نظر</param>
        /// <returns>شیئ ویرایش شده</returns>
        public ReportSubtitle UpdateReportSubtitle(ReportSubtitle entity)
        {
            var operationObject = new ReportSubtitleBusinessObject(Database);
            var logBusiness = new LogChangeDataBusinessObject(Database, Password);
            UpdateReportSubtitlePermissionCheck(entity);
            // Lookup is by ReportCode; if no row has that code, the update stops here with
            // RecordDoesNotExist.
            var oldReportSubtitle = FindReportSubtitle(entity.ReportCode);
            if (oldReportSubtitle == null)
            {
                throw DalnoroEntityFactory.GetActionMessageEntry(OperationResultStatus.RecordDoesNotExist,
                    string.Format(DalnoroMessageActionTitle.TryToSave, entity.ReportCode));
            }
            // Copies from the incoming entity onto the stored row, except for the protected
            // fields, so the stored row is what gets validated and saved.
            OverWriteValuesWithExceptionList(oldReportSubtitle, entity);
            // Validation runs on the merged row, so a value the merge kept from the database must
            // pass the same rules as new input.
            ReportSubtitleCoreCheck(oldReportSubtitle);
            ReportSubtitleProcessing(oldReportSubtitle);
            ReportSubtitle tr;
            using (var trn = new TransactionScope(Database.RunTransaction()))
            {
                tr = operationObject.Update(oldReportSubtitle);
                logBusiness.InsertNewLog(tr, ChangeTypesForLog.Update);
                trn.Complete();
            }
            return tr;
        }

        /// <summary>
        /// حذف رکورد
        /// </summary>
        /// <param name="reportSubtitleNumber">کلید شیئ مورد نظر</param>
        public void DeleteReportSubtitle(int reportSubtitleNumber)
        {
            var operationObject = new ReportSubtitleBusinessObject(Database);
            var logBusiness = new LogChangeDataBusinessObject(Database, Password);
            // The parameter is matched against ReportCode, not ReportSubtitleNumber.
            var entity = FindReportSubtitle(reportSubtitleNumber);
            if (entity == null)
            {
                throw DalnoroEntityFactory.GetActionMessageEntry(OperationResultStatus.RecordDoesNotExist,
                    string.Format(DalnoroMessageActionTitle.TryToSave, reportSubtitleNumber));
            }
            using (var trn = new TransactionScope(Database.RunTransaction()))
            {
                // The log is written before the delete, while the row still exists; both are
                // undone together if either fails.
                logBusiness.InsertNewLog(entity, ChangeTypesForLog.Delete);
                operationObject.Delete(entity);
                trn.Complete();
            }
        }

        /// <summary>
        /// چک کردن عدم درج تکراری
        /// </summary>
        /// <param name="entity">شیئ مورد نظر</param>
        private void CheckForDuplicate(ReportSubtitle entity)
        {
            var oldEntity = FindReportSubtitle(entity.ReportCode);
            if (oldEntity != null)
            {
                throw DalnoroEntityFactory.GetActionMessageEntry(OperationResultStatus.EnteredRecordAlreadyExist,
                    string.Format(DalnoroMessageActionTitle.TryToSave, entity.ReportCode));
            }
        }

        /// <summary>
        /// چک کردن صحت ورود اطلاعات(نال بودن و
        /// </summary>
        /// <param name="entity">شیئ مورد نظر</param>
        private static void ReportSubtitleCoreCheck(ReportSubtitle entity)
        {
            StringBuilder sb = new StringBuilder();
            var errors = new List<OperationResultStatus>();
            if (entity == null)
            {
                throw DalnoroEntityFactory.GenerateOperationResultException(OperationResultStatus.ThereIsError);
            }
            // Zero counts as an unset key, so a ReportSubtitleNumber of 0 is rejected; negative
            // values pass this check.
            if (entity.ReportSubtitleNumber == 0)
            {
                errors.Add(OperationResultStatus.CantInsertZeroKeyToTable);
            }
            // ReportCode 0 is allowed; only negative codes are rejected.
            if (entity.ReportCode < 0)
            {
                errors.Add(OperationResultStatus.EnteredKeyProblematic);
            }

            // Errors are collected rather than thrown one by one, so a single exception reports
            // every problem, e.g. a zero key plus two invalid fields gives three statuses.
            var validationResults = CustomValidatorChecker.CheckValidity(entity);
            foreach (var result in validationResults)
            {
                errors.Add(result.Status);
                sb.AppendLine(result.MakeErrorTextToCommaString(entity , entity.ReportSubtitleNumber.ToString()));
            }

            // An entity is valid only when nothing at all was collected.
            if (errors.Count < 1)
            {
                return;
            }

            // The save context with ReportCode is appended after the per-field lines.
            sb.AppendFormat(DalnoroMessageActionTitle.TryToSave,entity.ReportCode);
            throw DalnoroEntityFactory.GenerateOperationResultException(errors, sb.ToString());
        }

        /// <summary>
        /// ست کردن فیلدهایی که امکان تغییر آنها به هر دلیل وجود ندارد
        /// </summary>
        /// <param name="oldEntity">شیئ اصلی بانک</param>
        /// <param name="entity">شیئ اصلاح شده</param>
        private static void OverWriteValuesWithExceptionList(ReportSubtitle oldEntity,
            ReportSubtitle entity)
        {
            // Runs on the incoming entity before the reflective copy.
            entity.WriteStandardDateTimeToOriginalFieldsWithException();
            DalnoroReflectionHelper.OverWriteValuesWithExceptionList(entity,oldEntity);
        }
    }
}
