/*
 * Business object for EmpBranch rows keyed by Id. Both save hooks run InsertCommonColumns and then
 * derive DateStandard from the Persian Date. Separately, GetInsertCommand renders the text of an
 * INSERT statement for one entity without executing it, inlining its four values as Unicode string
 * literals.
 */
namespace Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject
{
    using System.Data.Entity;
    using global::ServiceShared.EntityFrameworkBase;
    using global::Dalnoro.Data;
    using MD.PersianDateTime;
    using System;
    using Dapper;

    public class EmpBranchesBusinessObject : BaseBusinessObject<EmpBranch, int>
    {
        public EmpBranchesBusinessObject(DbContext context)
            : base(context)
        {
        }

        protected override string IdentifierColumnName
        {
            get
            {
                return "Id";
            }
        }

        protected override void BeforeAddOrInsert(EmpBranch entity)
        {
            InsertCommonColumns(entity);
            // DateStandard is recomputed from Date on every save through the Persian calendar, so
            // any DateStandard set by the caller is replaced.
            entity.DateStandard = entity.Date.ToGregorianDateTime();
        }
        protected override void BeforeUpdateOrSaveChanges(EmpBranch entity)
        {
            InsertCommonColumns(entity);
            entity.DateStandard = entity.Date.ToGregorianDateTime();
        }

        private const string InsertCommandPassableParameters = @"INSERT INTO EmpBranches				
(							
	Emp_No,						
	[Date],						
	DateStandard,				
	NewBranchCode				
)							
VALUES						
(							
	{0} ,						
	{1} ,						
	{2} ,						
	{3} 							
)							";

        public static string GetInsertCommand(EmpBranch entity)
        {
            var aspGuardProtectedPropertiesValuesDapperExe = InsertCommandPassableParameters;
            // DateStandard is used as the entity holds it, so it matches Date only if a save hook
            // has already run on this entity.
            var command = string.Format(aspGuardProtectedPropertiesValuesDapperExe,
                ToSqlLiteral(entity.Emp_No),
                ToSqlLiteral(entity.Date),
                ToSqlLiteral(entity.DateStandard),
                ToSqlLiteral(entity.NewBranchCode));
            return command;
        }

        private static string ToSqlLiteral(object value)
        {
            // Doubles each single quote and wraps the text in N'…', so a'b becomes N'a''b'. A null
            // value becomes N'' because Convert.ToString returns an empty string for a null
            // object.
            return String.Format("N'{0}'", Convert.ToString(value).Replace("'", "''"));
        }
    }
}
