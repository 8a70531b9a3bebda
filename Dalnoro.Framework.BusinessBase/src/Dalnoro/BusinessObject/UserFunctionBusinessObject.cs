/*
 * Persists UserFunction records. On every add and every update, it logs the entity and then passes
 * freshly generated strings to its Salt and DbAccessKey methods. Both hooks run identical steps.
 * Removal of a null entity is reported as a concurrency conflict.
 */
using System;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Linq.Expressions;
using Common;
using Dapper;
using ServiceShared.EntityFrameworkBase;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.WorkflowDefinitions;

namespace Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject
{
    public class UserFunctionBusinessObject : BaseBusinessObject<UserFunction, int>
    {
        /// <summary>
        /// Accepts only a DalnoroEntities context, passed on to the base class.
        /// </summary>
        public UserFunctionBusinessObject(DalnoroEntities context)
            : base(context)
        { }

        protected override string IdentifierColumnName
        {
            get { return "Id"; }
        }

        protected override void BeforeAddOrInsert(UserFunction entity)
        {
            this.AddLog(entity);

            // A new Random is created per call, and each of the two values gets its own
            // GetRandomHugeNumberString result.
            var rand = new Random();
            entity.Salt(rand.GetRandomHugeNumberString("String for Salt", "String for Salt"));
            entity.DbAccessKey(rand.GetRandomHugeNumberString("String for DbAccessKey", "string for dbaccesskey"));
        }

        protected override void BeforeUpdateOrSaveChanges(UserFunction entity)
        {
            // Updates repeat the add steps in full, so every save passes new values to Salt and
            // DbAccessKey.
            this.AddLog(entity);

            var rand = new Random();
            entity.Salt(rand.GetRandomHugeNumberString("String for Salt", "String for Salt"));
            entity.DbAccessKey(rand.GetRandomHugeNumberString("String for DbAccessKey", "string for dbaccesskey"));
        }

        protected override void BeforeRemoveOrDelete(UserFunction entity)
        {
            // Only a null entity is rejected; any other entity passes with no check.
            if (entity == null)
                throw new ConcurrencyConflictException(OperationResultStatus.FailedDueToDataConcurrencyConflict);
        }
    }
}
