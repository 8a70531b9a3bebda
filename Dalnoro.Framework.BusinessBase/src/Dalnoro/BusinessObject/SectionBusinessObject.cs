/*
 * Provides data access for sections. It normalizes workflow fields before writes and runs SQL text
 * and stored procedures through Dapper on the connection behind the supplied Entity Framework
 * context. InsertSection and UpdateSection call the overridden Before hooks themselves, write the
 * Sections row, and then write the section's gate rows. Shift assignments are replaced by deleting
 * and then reinserting. Lookups count employees per section, read shifts, and walk
 * WF_SectionGetParent to find a section with a manager. All calls share the context's connection,
 * and most use its command timeout.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Dalnoro.Framework.BusinessBase.Dalnoro.Dto;
using ServiceShared.EntityFrameworkBase;
using Dalnoro.Data;
using Dapper;
using System.Data.SqlClient;
using Dalnoro.Common;
using System.Data.Entity;
using System.Data;
using Dalnoro.SharedConcepts.DtoMobile;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.WorkflowDefinitions;
using Dalnoro.SharedConcepts.WorkflowDto;
using Dalnoro.Framework.BusinessBase.Workflow.BusinessObject;
using MD.PersianDateTime;
namespace Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject
{
    /// <summary>
    /// Business object for the Section entity, keyed by an int section number.
    /// </summary>
    public class SectionBusinessObject : BaseBusinessObject<Section, int>
    {
        #region Public Constructor
        public SectionBusinessObject(DbContext context) : base(context)
        {
        }
        #endregion

        #region Public Overriden Methods
        /// <summary>
        /// Gives the base class Sec_No as the identifier column, the same column that keys every
        /// statement below.
        /// </summary>
        protected override string IdentifierColumnName
        {
            get { return "Sec_No"; }
        }
        /// <summary>
        /// Before add section
        /// </summary>
        protected override void BeforeAddOrInsert(Section entity)
        {
            // Converts the start date to its Gregorian string form and parses it back into a
            // PersianDateTime before the entity is written.
            entity.WF_ParallelApproveStartDate = PersianDateTime.ParseGregorian(entity.WF_ParallelApproveStartDate.ToGregorianDateTimeString());
            // Runs the conferment flag through BoolConverter.Parse so a normalized value is
            // stored.
            entity.WF_SetConferment = BoolConverter.Parse(entity.WF_SetConferment);
            BeforeAddOrInsertInternal(entity);
        }

        protected override void BeforeUpdateOrSaveChanges(Section entity)
        {
            entity.WF_ParallelApproveStartDate = PersianDateTime.ParseGregorian(entity.WF_ParallelApproveStartDate.ToGregorianDateTimeString());
            entity.WF_SetConferment = BoolConverter.Parse(entity.WF_SetConferment);
            // The update path calls the same internal add hook, so inserts and updates get
            // identical preparation.
            BeforeAddOrInsertInternal(entity);
        }

        protected override void BeforeRemoveOrDelete(Section entity)
        {
            // A null entity is reported as DataRemoveFailed rather than failing later.
            if (entity == null)
            {
                throw new DataAccessOperationException(DalnoroDefinitions.OperationResultStatus.DataRemoveFailed);
            }
        }
        #endregion

        #region Public Methods
        public List<SectionEmployeeCount> SectionEmployeeCount(List<int> sectionNumbers, List<int> currentUserEmployeeNumbers)
        {
            // {0} receives zero or more AND clauses, and WHERE 1 = 1 lets each clause start with
            // AND. For example, sections [3,7] with no employee filter give "AND e.Sec_No IN
            // (3,7)".
            const string cmdTextFormat = @"
	SELECT e.Sec_No AS Sec_No, COUNT(e.Sec_No) AS EmployeeCount
	FROM  Employee e 
	WHERE 1 = 1 {0}
	GROUP BY e.Sec_No";


            string spCond = string.Empty;
            // A null or empty list adds no filter, so employees in every section are counted.
            if (sectionNumbers != null)
            {
                if (sectionNumbers.Any())
                    spCond += string.Format(@"	AND e.Sec_No IN ({0})", string.Join(",", sectionNumbers));
            }

            if (currentUserEmployeeNumbers != null)
            {
                if (currentUserEmployeeNumbers.Any())
                    spCond += string.Format(@"	AND e.Emp_No IN ({0})", string.Join(",", currentUserEmployeeNumbers));
            }

            var cmdText = string.Format(cmdTextFormat, spCond);
            // Reuses the context's own connection as a SqlConnection instead of opening a new one,
            // so these queries share the context's connection.
            var cn = this.Context.Database.Connection as SqlConnection;
            {
                return cn.Query<SectionEmployeeCount>(cmdText, null, commandTimeout: Context.Database.CommandTimeout).ToList();
            }
        }
        public void SectionChangeManager(int sectionNumber, int? oldManagerEmployeeNumber, int? newManagerEmployeeNumber, PersianDateTime startPeriodDate, string userName, bool? hasAccessSetSubstitute, bool? hasAccessSetConferment, int radehId)
        {
            var cn = this.Context.Database.Connection as SqlConnection;
            {
                // Dapper maps each anonymous property to a procedure parameter of the same name.
                // The Persian start date is sent as a Gregorian DateTime.
                cn.Execute("WF_ChangeSectionManager", new
                {
                    sectionNumber,
                    oldManagerEmployeeNumber,
                    newManagerEmployeeNumber,
                    startPeriodDate = startPeriodDate.ToGregorianDateTime(),
                    userName,
                    hasAccessSetSubstitute,
                    hasAccessSetConferment,
                    radehId
                }, commandTimeout: Context.Database.CommandTimeout, commandType: CommandType.StoredProcedure);
            }
        }

        public void MergeSection(int sourceSectionNumber, int destinationSectionNumber)
        {
            var cn = this.Context.Database.Connection as SqlConnection;
            {
                // Merging is done entirely by the stored procedure, which receives the source and
                // destination section numbers.
                cn.Execute("dalnoro_sec_MergeSection", new
                {
                    sourceSectionNumber,
                    destinationSectionNumber
                }, commandTimeout: Context.Database.CommandTimeout, commandType: CommandType.StoredProcedure);
            }
        }


        public void InsertSection(Section entity)
        {
            // Normalizes the entity first, because the INSERT below binds its properties directly
            // as parameters.
            this.BeforeAddOrInsert(entity);

            // Each @name is bound to the entity property of that name. Sec_No is taken from the
            // entity, not generated.
            const string entityInsertScript = @"INSERT INTO Sections
  ( 
 [Sec_No]
 ,[Title]
 ,[LocalTel]
 ,[TFather]
 ,[BranchCode]
 ,[ManagerEmp_No]
 ,[RadehId]
 ,[WF_SubstituteEmp_No]
 ,[WF_SetManager]
 ,[WF_SetConferment]
 ,[WF_LimitOverTime]
 ,[WF_ParallelApproveEmp_No]
 ,[WF_ParallelApproveStartDate]
 ,[CSec_No]
 ,[ShiftAccess]
 ,[Address]
   ) 
   VALUES 
   ( 
  @Sec_No
 , @Title
 , @LocalTel
 , @TFather
 , @BranchCode
 , @ManagerEmp_No
 , @RadehId
 , @WF_SubstituteEmp_No
 , @WF_SetManager
 , @WF_SetConferment
 , @WF_LimitOverTime
 , @WF_ParallelApproveEmp_No
 , @WF_ParallelApproveStartDate
 , @CSec_No
 , @ShiftAccess
 , @Address
   ) ";

            const string gateInsertScript = @"INSERT INTO SectionGates
  ( 
 [Sec_No]
 ,[GateId]
   ) 
   VALUES 
   ( 
  @Sec_No
 , @GateId
   ) ";
            var cn = this.Context.Database.Connection as SqlConnection;
            {
                // The Sections row is written before its gate rows.
                cn.Execute(entityInsertScript, entity, commandTimeout: Context.Database.CommandTimeout, commandType: CommandType.Text);

                if (entity.Gates.IsCollectionNotNullOrEmpty())
                {
                    // Passing a collection makes Dapper run the INSERT once per gate, binding
                    // Sec_No and GateId from each element.
                    cn.Execute(gateInsertScript, entity.Gates, commandTimeout: Context.Database.CommandTimeout, commandType: CommandType.Text);
                }
            }
        }


        public void UpdateSection(Section entity)
        {
            // Applies the same normalization as the insert path before binding parameters.
            this.BeforeUpdateOrSaveChanges(entity);
            // Sec_No appears only in the WHERE clause. Unlike the insert, CSec_No is not in the
            // SET list, so it keeps its stored value.
            const string entityUpdateScript = @"		UPDATE		Sections
  SET 
 [Title] = @Title
 ,[LocalTel] = @LocalTel
 ,[TFather] = @TFather
 ,[BranchCode] = @BranchCode
 ,[ManagerEmp_No] = @ManagerEmp_No
 ,[RadehId] = @RadehId
 ,[WF_SubstituteEmp_No] = @WF_SubstituteEmp_No
 ,[WF_SetManager] = @WF_SetManager
 ,[WF_SetConferment] = @WF_SetConferment
 ,[WF_LimitOverTime] = @WF_LimitOverTime
 ,[WF_ParallelApproveEmp_No] = @WF_ParallelApproveEmp_No
 ,[WF_ParallelApproveStartDate] = @WF_ParallelApproveStartDate
 ,[ShiftAccess] = @ShiftAccess
 ,[Address] = @Address
	WHERE  
 [Sec_No] = @Sec_No";

            const string gateInsertScript = @"INSERT INTO SectionGates
  ( 
 [Sec_No]
 ,[GateId]
   ) 
   VALUES 
   ( 
  @Sec_No
 , @GateId
   ) ";
            const string gateDeleteScript = @"		DELETE FROM		SectionGates
	WHERE  
 [Sec_No] = @Sec_No";

            var cn = this.Context.Database.Connection as SqlConnection;
            {
                cn.Execute(entityUpdateScript, entity, commandTimeout: Context.Database.CommandTimeout, commandType: CommandType.Text);
                // Gates are replaced as a whole: all existing rows are deleted, then the current
                // ones are reinserted. A null or empty Gates list leaves the section with no
                // gates.
                cn.Execute(gateDeleteScript, entity, commandTimeout: Context.Database.CommandTimeout, commandType: CommandType.Text);

                if (entity.Gates.IsCollectionNotNullOrEmpty())
                {
                    cn.Execute(gateInsertScript, entity.Gates, commandTimeout: Context.Database.CommandTimeout, commandType: CommandType.Text);
                }
            }
        }

        public void UpdateSectionShifts(List<int> sectionNumbers, List<short> shiftNumbers)
        {
            // A null or empty section list returns before anything is deleted.
            if (sectionNumbers.IsCollectionNullOrEmpty())
                return;

            const string deleteScriptBase = @"		DELETE FROM		SectionShifts
	WHERE  
 [Sec_No] IN ({0})";

            const string insertScript = @"INSERT INTO SectionShifts
  ( 
 [Sec_No]
 ,[Shift_No]
   ) 
   VALUES 
   ( 
  @Sec_No
 , @Shift_No
   ) ";

            var cn = this.Context.Database.Connection as SqlConnection;
            {
                // Existing shifts for every listed section are deleted before shiftNumbers is
                // checked. A null or empty shift list therefore clears those sections' shifts.
                cn.Execute(string.Format(deleteScriptBase, string.Join(",", sectionNumbers)), null, commandTimeout: Context.Database.CommandTimeout, commandType: CommandType.Text);

                if (shiftNumbers.IsCollectionNullOrEmpty())
                    return;

                // Builds every pairing of section and shift. For example, 2 sections and 3 shifts
                // give 6 SectionShift rows.
                var sectionShifts = new List<SectionShift>(capacity: sectionNumbers.Count * shiftNumbers.Count);

                foreach (var sec in sectionNumbers)
                {
                    sectionShifts.AddRange(shiftNumbers.Select(si => new SectionShift
                    {
                        SectionNumber = sec,
                        ShiftNumber = si
                    }).ToList());
                }

                // The INSERT runs once per element of the list.
                cn.Execute(insertScript, sectionShifts, commandTimeout: Context.Database.CommandTimeout, commandType: CommandType.Text);
            }
        }


        public List<SectionShift> GetSectionShifts(List<int> sectionNumber)
        {
            const string cmdTextBase = @"		SELECT  		
  [Sec_No]
 ,[Shift_No]
	FROM  	SectionShifts
	WHERE  
 [Sec_No] IN ({0})";

            var cn = this.Context.Database.Connection as SqlConnection;
            {
                // Reads shifts for all requested sections in a single IN query.
                return cn.Query<SectionShift>(string.Format(cmdTextBase, string.Join(",", sectionNumber)), null,
                                commandTimeout: this.Context.Database.CommandTimeout,
                                    commandType: CommandType.Text).ToList();
            }
        }


        public DtoMobileSection GetManagerOfSection(int empNo, int secNo)
        {
            try
            {
                // Takes the first row from WF_SectionGetParent(secNo) that has a manager who is
                // not empNo.
                string cmdText = string.Format("SELECT TOP 1 * FROM dbo.WF_SectionGetParent({0}) wsgp WHERE wsgp.ManagerEmp_No IS NOT NULL AND wsgp.ManagerEmp_No!={1}", secNo, empNo);
                var cn = this.Context.Database.Connection as SqlConnection;
                {
                    // QueryFirst throws when no row comes back. The catch turns that, and any
                    // other failure, into DataCannotBeFound.
                    var val = cn.QueryFirst<DtoMobileSection>(cmdText, null, commandTimeout: Context.Database.CommandTimeout);
                    // A missing or zero manager falls back to the caller's own employee and
                    // section numbers.
                    if (val == null || val.ManagerEmpNo.GetValueOrDefault() == 0)
                        return new DtoMobileSection { ManagerEmpNo = empNo, SectionNumber = secNo };
                    return new DtoMobileSection { ManagerEmpNo = val.ManagerEmpNo, SectionNumber = val.SectionNumber };
                }
            }
            catch
            {
                throw new DataAccessOperationException(DalnoroDefinitions.OperationResultStatus.DataCannotBeFound);
            }
        }

        public DtoMobileSection GetManagerOfParentSection(int managerEmpNo, int secNo)
        {
            // Also excludes secNo itself, so the starting section never counts as its own match.
            string cmdText = string.Format("SELECT TOP 1 * FROM dbo.WF_SectionGetParent({0}) wsgp WHERE wsgp.ManagerEmp_No IS NOT NULL  AND wsgp.Sec_No!={1} AND wsgp.ManagerEmp_No!={2}", secNo, secNo, managerEmpNo);
            var cn = this.Context.Database.Connection as SqlConnection;
            // Returns a dynamic row, or null when none matches, and passes no command timeout.
            // There is no catch here, so errors propagate.
            var val = cn.QueryFirstOrDefault(cmdText, null, commandType: CommandType.Text);
            // A missing row or a null manager falls back to the given manager and section.
            if (val?.ManagerEmp_No == null)
                return new DtoMobileSection { ManagerEmpNo = managerEmpNo, SectionNumber = secNo };
            return new DtoMobileSection { ManagerEmpNo = val.ManagerEmp_No, SectionNumber = val.Sec_No };
        }


        public int SetSectionSubstitute(int sectionManagerEmpNo, int? sectionSubstituteEmpNo)
        {
            var cn = this.Context.Database.Connection as SqlConnection;
            {
                // The stored procedure's first returned int is the result. FirstOrDefault yields 0
                // when it returns no rows.
                return cn.Query<int>("WF_EMPLOYEESetSEmp",
                    new { sectionManagerEmpNo, sectionSubstituteEmpNo },
                    commandType: CommandType.StoredProcedure).FirstOrDefault();
            }
        }

        public List<Section> GetSectionsForEmployeeRole(int empRoleId)
        {
            var cn = this.Context.Database.Connection as SqlConnection;

            // The role business object runs on the same connection as this context.
            WorkflowEmployeeRoleBusinessObject workflowEmployeeRoleBO = new WorkflowEmployeeRoleBusinessObject(cn);

            var employeeRoleFilter = new WorkflowEmployeeRoleFilter();
            // Both variables refer to one filter object, so the role id added below is what the
            // lookup uses.
            var workflowEmployeeRoles = employeeRoleFilter;

            workflowEmployeeRoles.EmployeeRoleIds = new List<int>();
            workflowEmployeeRoles.EmployeeRoleIds.Add(empRoleId);

            // Only the first matching role is used. An unknown role id returns an empty list.
            var employeeRole = workflowEmployeeRoleBO.WorkflowEmployeeRoleList(employeeRoleFilter).FirstOrDefault();

            if (employeeRole == null)
                return new List<Section>();

            var sb = new StringBuilder("SELECT DISTINCT s.Title, s.Sec_No FROM ");

            // AccessType 2 selects sections linked directly to the role. Any other value selects
            // the sections of employees linked to the role, and DISTINCT collapses repeats when
            // several employees share a section.
            if (employeeRole.AccessType == 2)
            {
                sb.Append(string.Format(@"WF_EmpRoleSection wers JOIN Sections s ON s.Sec_No = wers.Sec_No WHERE wers.EmployeeRoleId = {0}", empRoleId));
            }
            else
            {
                sb.Append(string.Format(@"WF_EmpRoleEmployee were JOIN Employee e ON e.Emp_No = were.Emp_No JOIN Sections s ON s.Sec_No = e.Sec_No WHERE were.EmployeeRoleId = {0}", empRoleId));

            }
            // Only Title and Sec_No are filled on the returned sections.
            return cn.Query<Section>(sb.ToString(), null,
                                   commandTimeout: this.Context.Database.CommandTimeout,
                                    commandType: CommandType.Text).ToList();
        }
        #endregion
    }

}
