/*
 * Exposes SpecialGroup records, keyed by GroupCode, for update only. Updates are logged through
 * AddLog, while both the add and remove hooks throw OperationNotAllowedException on every call, so
 * groups cannot be created or deleted here.
 */
using ServiceShared.EntityFrameworkBase;
using System.Data.Entity;
using Dalnoro.Data;
using System.Linq.Expressions;
using Dapper;
using System.Data.SqlClient;
using Dalnoro.SharedConcepts.WorkflowDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Common;

namespace Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject
{
    public class SpecialGroupBusinessObject: BaseBusinessObject<SpecialGroup, int>
    {
        public SpecialGroupBusinessObject(DbContext context): base(context) { }
        /// <summary>
        /// GroupCode, not an Id column, identifies each group.
        /// </summary>
        protected override string IdentifierColumnName
        {
            get { return "GroupCode"; }
        }

        protected override void BeforeUpdateOrSaveChanges(SpecialGroup entity)
        {
            this.AddLog(entity);
        }

        /// <summary>
        /// Throws on every call, for any entity including null.
        /// </summary>
        protected override void BeforeAddOrInsert(SpecialGroup entity)
        {
             throw new OperationNotAllowedException(OperationResultStatus.Successful);
        }

        /// <summary>
        /// Removal is refused the same way as adding.
        /// </summary>
        protected override void BeforeRemoveOrDelete(SpecialGroup entity)
        {
            throw new OperationNotAllowedException(OperationResultStatus.Successful); 
        }
    }
}
