using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Dalnoro.Data;
using ServiceShared;
using System.Linq.Expressions;
using Dalnoro.Data.CustomValidation;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using LinqKit;
using Dalnoro.Common.Predicate;
using System.Transactions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject;
using ServiceShared.ServiceLayerShared;


namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    // Another version of this component, moved unchanged: adding and editing a grade check it
    // through a CustomValidationResult.CustomValidationMessage, Languages message texts and a
    // RequestValidationException that stand nowhere in this version.
    public partial class GradeComponent
    {
        public Grade AddGrade(Grade entity)
        {
            CheckExistenceOfEntity(entity);
            CheckPreviouslyDeletedGrade(entity);
            // RequiresNew opens its own transaction even when the caller already has one, so the
            // insert and its log entry commit or roll back together, apart from any outer
            // transaction.
            using (TransactionScope trnScope = new TransactionScope(TransactionScopeOption.RequiresNew))
            {
                var logChanges = new LogChangeDataBusinessObject(this.Database, SharedParameter);
                var entityCreated = _gradeBO.Insert(entity);
                // The log is written from the returned entity rather than the input one.
                logChanges.InsertNewLog(entityCreated, ChangeTypesForLog.Update);
                // If Insert or the log write throws, Complete is never reached and disposing the
                // scope rolls both back.
                trnScope.Complete();
                return entityCreated;
            }

        }

        public Grade UpdateGrade(Grade entity)
        {
            CheckExistenceOfEntity(entity);
            var logChanges = new LogChangeDataBusinessObject(this.Database, SharedParameter);
            var currentValues = FindGradeByNumber(entity.Grade_No, null);

            if (currentValues == null)
                throw new InputParameterValidationException(OperationResultStatus.EntityNotFound, string.Format("Grade with Grade_No :{0} is not found", entity.Grade_No));

            Grade modifiedEntity = currentValues;

            // Values from the incoming entity are copied onto the loaded row, so the row the
            // context tracks is the one that gets saved.
            DalnoroReflectionHelper.OverWriteAllValues(entity, modifiedEntity);

            using (TransactionScope trnScope = new TransactionScope(TransactionScopeOption.RequiresNew))
            {
                var updatedEntity = _gradeBO.Update(modifiedEntity);
                logChanges.InsertNewLog(updatedEntity, ChangeTypesForLog.Update);
                trnScope.Complete();
                return updatedEntity;

            }

        }

        /// <summary>
        /// This is static and checks only the entity's own fields, never the database.
        /// </summary>
        private static void CheckExistenceOfEntity(Grade entity)
        {
            if (entity == null)
                throw new InputParameterValidationException(OperationResultStatus.InputEntityIsNull);

            List<OperationResultStatus> defaultMessages = new List<OperationResultStatus>();

            if (string.IsNullOrEmpty(entity.Grade_Title))
            {
                defaultMessages.Add(OperationResultStatus.GradeTitleIsNRR);
            };

            // Numbers 0, 1 and 2, and any negative number, are rejected here. Because UpdateGrade
            // runs the same check, grades numbered 2 or lower can't be updated through this
            // component either, though DeleteGrade can still remove them.
            if (entity.Grade_No <=2)
            {
                defaultMessages.Add(OperationResultStatus.NewGradeNumberCanNotBeLessThanThree);
            };

            var customValidationRes = CustomValidatorChecker.CheckValidity(entity, null);

            StringBuilder b = new StringBuilder();
            foreach (var item in customValidationRes)
            {
                defaultMessages.Add(item.CustomValidationMessage.OperationResultStatus);
                b.AppendFormat(Languages.CustomValidatorGenericMessage(), item.CustomValidationMessage.RepSubject, item.CustomValidationMessage.ValidValues);

 			}


            // All problems are collected before anything is thrown, so one exception reports every
            // failed rule at once.
            if (defaultMessages.IsCollectionNotNullOrEmpty())
            {
                b.Append(Languages.CustomValidatorWithSyntaxExceptionSubMsg(entity.Grade_No));

                throw new RequestValidationException(defaultMessages, b.ToString());
            }

        }

        private void CheckPreviouslyDeletedGrade(Grade entity)
        {
            // Any existing row with the same Grade_No blocks the insert, so a number can be added
            // only once. This lookup runs before the transaction opens.
            if (FindGradeByNumber(entity.Grade_No, null) != null)
            {
                throw new InputParameterValidationException(OperationResultStatus.GradeActivated,
                                                     string.Format(Languages.ChildGradeActivatedSubMsg(), entity.Grade_No));
            }

        }
    }
}
