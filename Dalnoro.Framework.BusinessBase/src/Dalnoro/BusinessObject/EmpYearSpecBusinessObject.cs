/*
 * Persists EmpYearSpec rows through the shared base business object. Each row holds an employee
 * number, a spec code, a year and twelve monthly values, M1 to M12. Adds and updates are both
 * passed to AddLog before the base class goes on. When removal is requested with a null entity, it
 * is reported as a concurrency conflict.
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
    public class EmpYearSpecBusinessObject: BaseBusinessObject<EmpYearSpec,int>
    {


        #region SQLs
        /// <summary>
        /// Composite format template whose fifteen placeholders follow column order: {0} is Emp_No,
        /// {1} SpecCode and {2} Year, then {3} through {14} are M1 to M12, so {7} lands in M5. The
        /// trailing "--&lt;...&gt;" SQL comments note each column's type.
        /// </summary>
        private const string mstrInsertSql =
		" INSERT INTO [EmpYearSpec]\t\t\t\t\n           ([Emp_No]\t\t\t\t\t\n           , [SpecCode]\t\t\t\t\n           , [Year]\t\t\t\t\t\n           , [M1]\t\t\t\t\t\n           , [M2]\t\t\t\t\t\n           , [M3]\t\t\t\t\t\n           , [M4]\t\t\t\t\t\n           , [M5]\t\t\t\t\t\n           , [M6]\t\t\t\t\t\n           , [M7]\t\t\t\t\t\n           , [M8]\t\t\t\t\t\n           , [M9]\t\t\t\t\t\n           , [M10]\t\t\t\t\t\n           , [M11]\t\t\t\t\t\n           , [M12])\t\t\t\t\t\n     VALUES\t\t\t\t\t\t\t\n           ({0} --<Emp_No, int,>\t\t\n           ,{1} --<SpecCode, int,>\t\n           ,{2} --<Year, smallint,>\t\n           ,{3} --<M1, int,>\t\t\t\n           ,{4} --<M2, int,>\t\t\t\n           ,{5} --<M3, int,>\t\t\t\n           ,{6} --<M4, int,>\t\t\t\n           ,{7} --<M5, int,>\t\t\t\n           ,{8} --<M6, int,>\t\t\t\n           ,{9} --<M7, int,>\t\t\t\n           ,{10} --<M8, int,>\t\t\n           ,{11} --<M9, int,>\t\t\n           ,{12} --<M10, int,>\t\t\n           ,{13} --<M11, int,>\t\t\n           ,{14} --<M12, int,>)\t\t";


        #endregion

        public EmpYearSpecBusinessObject(DbContext context): base(context) { }
        /// <summary>
        /// Rows of this type are identified by their Id column.
        /// </summary>
        protected override string IdentifierColumnName
        {
            get { return "Id"; }
        }

        /// <summary>
        /// Adds and updates take the same single logging step.
        /// </summary>
        protected override void BeforeAddOrInsert(EmpYearSpec entity)
        {
            this.AddLog(entity);
        }

        protected override void BeforeUpdateOrSaveChanges(EmpYearSpec entity)
        {
            this.AddLog(entity);
        }

        /// <summary>
        /// Only a null entity is rejected, with status FailedDueToDataConcurrencyConflict; any
        /// non-null entity passes with no further check.
        /// </summary>
        protected override void BeforeRemoveOrDelete(EmpYearSpec entity)
        {
            if (entity == null)
                throw new ConcurrencyConflictException(OperationResultStatus.FailedDueToDataConcurrencyConflict);
        }

    }
}
