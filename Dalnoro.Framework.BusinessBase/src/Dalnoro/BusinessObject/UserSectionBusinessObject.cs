/*
 * Persists UserSection records. On every add and every update, it logs the entity and then passes
 * freshly generated strings to its PasswordExpireDate, Salt and UniqueCodeSalt methods. The two
 * hooks run identical steps. Removal of a null entity is reported as a concurrency conflict.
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
    public class UserSectionBusinessObject : BaseBusinessObject<UserSection, int>
    {
        /// <summary>
        /// Accepts only a DalnoroEntities context, passed on to the base class.
        /// </summary>
        public UserSectionBusinessObject(DalnoroEntities context)
            : base(context)
        { }

        protected override string IdentifierColumnName
        {
            get { return "Id"; }
        }

        protected override void BeforeAddOrInsert(UserSection entity)
        {
            this.AddLog(entity);

            // A new Random is created on each call. Each of the three values below gets its own
            // GetRandomHugeNumberString result.
            var rand = new Random();
            // The argument is the generated string followed directly by the entity's
            // HashUniqueCodePassword result.
            entity.PasswordExpireDate(rand.GetRandomHugeNumberString("String for Encryption", "String for Encryption") + entity.HashUniqueCodePassword());
            entity.Salt(rand.GetRandomHugeNumberString("String for Salt", "String for Salt"));
            entity.UniqueCodeSalt(rand.GetRandomHugeNumberString("String for Unique Code Password Salt", "String for UCP Salt"));
        }

        protected override void BeforeUpdateOrSaveChanges(UserSection entity)
        {
            // Updates repeat the add steps in full, so each save passes newly generated values
            // instead of keeping earlier ones.
            this.AddLog(entity);

            var rand = new Random();
            entity.PasswordExpireDate(rand.GetRandomHugeNumberString("String for Encryption", "String for Encryption") + entity.HashUniqueCodePassword());
            entity.Salt(rand.GetRandomHugeNumberString("String for Salt", "String for Salt"));
            entity.UniqueCodeSalt(rand.GetRandomHugeNumberString("String for Unique Code Password Salt", "String for UCP Salt"));
        }

        protected override void BeforeRemoveOrDelete(UserSection entity)
        {
            // Only a null entity is rejected, with status FailedDueToDataConcurrencyConflict.
            if (entity == null)
                throw new ConcurrencyConflictException(OperationResultStatus.FailedDueToDataConcurrencyConflict);
        }
    }
}
