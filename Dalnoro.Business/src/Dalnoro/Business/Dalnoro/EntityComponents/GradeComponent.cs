/*
 * Deletes, searches, counts and looks up Grade rows through a GradeBusinessObject bound to the
 * component's database. Lookups expand LinqKit predicates before handing them to the business
 * object. A delete first finds the grade by number, then removes it and writes a change-log entry
 * in one new transaction.
 */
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
    public partial class GradeComponent : BaseComponent
    {
        /// <summary>
        /// Built once in the constructor over the same Database the base component holds, so every
        /// query and delete here uses that context.
        /// </summary>
        private readonly GradeBusinessObject _gradeBO;
        private bool _disposed;

        public GradeComponent(DalnoroEntities database, SharedParameters sharedParameter)
            : base(database, sharedParameter)
        {
            _gradeBO = new GradeBusinessObject(this.Database);
        }



        public void DeleteGrade(int gradeNumber)
        {
            var logChanges = new LogChangeDataBusinessObject(this.Database, SharedParameter);
            // Passing null includes loads only the Grade row; a missing grade throws before any
            // transaction opens.
            var currentGrade = FindGradeByNumber(gradeNumber, null);
            if (currentGrade == null)
                throw new InputParameterValidationException(OperationResultStatus.EntityNotFound, string.Format("Grade with Grade_No :{0} is not found", gradeNumber));
            // RequiresNew gives the delete and the log insert their own transaction; if Complete
            // is not reached, both are rolled back together.
            using (TransactionScope trnScope = new TransactionScope(TransactionScopeOption.RequiresNew))
            {
                _gradeBO.Delete(currentGrade);
                logChanges.InsertNewLog(currentGrade, ChangeTypesForLog.Update);
                trnScope.Complete();
            }
        }

       

        public List<Grade> SearchGrade(ServicePredicateBuilder<Grade> predicate)
        {
            return _gradeBO.SearchValues(predicate).ToList();
        }

        public int SearchGradeCount(ServicePredicateBuilder<Grade> predicate)
        {
            return _gradeBO.SearchCountValues(predicate);
        }

        #region Private Methods






        #endregion

        internal Grade FindGradeByNumber(int gradeNumber, List<string> includes)
        {
            // An always-true seed lets And combine the number filter; FirstOrDefault yields null
            // when no row matches.
            Expression<Func<Grade, bool>> predicate = q => true;
            return ToListByExpression(predicate.And(row => row.Grade_No == gradeNumber), includes).FirstOrDefault();
        }

        internal List<Grade> ToListByExpression(Expression<Func<Grade, bool>> expression, List<string> includes)
        {
            return _gradeBO.Get(expression.Expand(), includes).ToList();
        }

        internal IQueryable<Grade> QueryByExpression(Expression<Func<Grade, bool>> expression)
        {
            return _gradeBO.Get(expression.Expand(), null);
        }

        internal List<Grade> GetAllGrades()
        {
            return _gradeBO.GetAll();
        }

        protected override void Dispose(bool disposing)
        {
            // The flag makes repeated Dispose calls return early, so base.Dispose runs at most
            // once.
            if (_disposed)
                return;
            _disposed = true;
            base.Dispose(disposing);
        }
      
    }
}
