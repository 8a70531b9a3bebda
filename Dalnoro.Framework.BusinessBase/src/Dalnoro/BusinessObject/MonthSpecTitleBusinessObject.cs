/*
 * Exposes MonthSpecTitle records, keyed by SpecCode, for update only. Updates are logged through
 * AddLog. The add and remove hooks throw OperationNotAllowedException on every call, so titles
 * cannot be created or deleted through this object.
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
    public class MonthSpecTitleBusinessObject: BaseBusinessObject<MonthSpecTitle, int>
    {
        public MonthSpecTitleBusinessObject(DbContext context): base(context) { }
        /// <summary>
        /// SpecCode, not an Id column, identifies each title.
        /// </summary>
        protected override string IdentifierColumnName
        {
            get { return "SpecCode"; }
        }

        protected override void BeforeUpdateOrSaveChanges(MonthSpecTitle entity)
        {
            this.AddLog(entity);
        }

        /// <summary>
        /// Throws whatever entity is passed, including null.
        /// </summary>
        protected override void BeforeAddOrInsert(MonthSpecTitle entity)
        {
            throw new OperationNotAllowedException(OperationResultStatus.Successful);
        }

        /// <summary>
        /// Removal is refused the same way as adding.
        /// </summary>
        protected override void BeforeRemoveOrDelete(MonthSpecTitle entity)
        {
            throw new OperationNotAllowedException(OperationResultStatus.Successful);
        }
    }
}
