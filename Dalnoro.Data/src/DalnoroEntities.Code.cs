/*
 * Exposes the application's database tables and views to Entity Framework 6 as sets that can be
 * queried and tracked on one context type. A caller creates an instance from the DalnoroEntities
 * config entry or from a connection it names. It then queries or changes entities through the sets
 * and writes pending changes with SaveChanges on that same instance. The model is not built from
 * these classes, because model building is blocked, so the mapping must come from the metadata
 * that the connection string references.
 */
using System.Data.Entity;
using System.Data.Entity.Infrastructure;

namespace Dalnoro.Data
{
    /// <summary>
    /// Each instance owns one change tracker and one connection. Changes to entities loaded through
    /// an instance are saved only by SaveChanges on that instance.
    /// </summary>
    public class DalnoroEntities : DbContext
    {
        /// <summary>
        /// Reads the connection string named DalnoroEntities from the application config.
        /// </summary>
        public DalnoroEntities()
            : this("name=DalnoroEntities")
        {
        }

        /// <summary>
        /// The argument goes straight to DbContext. DbContext reads it as a config entry name when
        /// it is written as name=... or matches an entry, and otherwise as a connection string. A
        /// plain provider connection string without model metadata makes EF try to build a Code
        /// First model, which ends in the exception that OnModelCreating throws.
        /// </summary>
        public DalnoroEntities(string connectionStringName)
            : base(connectionStringName)
        {
        }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // EF calls this only when it would infer a model from the classes. Throwing here makes
            // a wrong connection string fail at first use, instead of mapping the classes by
            // convention or creating a database.
            throw new UnintentionalCodeFirstException();
        }

        #region DbSet
        /// <summary>
        /// DbContext assigns every DbSet property that has a public setter when an instance is
        /// constructed, so these sets are non-null without code here. Because they are virtual, a
        /// derived test context can replace them. A query on a set runs only when it is enumerated.
        /// </summary>
        public virtual DbSet<Data.Calen> Calens { get; set; }
        public virtual DbSet<Data.DataFile> DataFiles { get; set; }
        public virtual DbSet<Data.Device> Devices { get; set; }
        public virtual DbSet<Data.EmpType> EmpTypes { get; set; }
        public virtual DbSet<Data.EmpYearSpec> EmpYearSpecs { get; set; }
        public virtual DbSet<Data.Gate> Gates { get; set; }
        public virtual DbSet<Data.Grade> Grades { get; set; }
        public virtual DbSet<Data.GrpShift> GrpShifts { get; set; }
        public virtual DbSet<Data.LogChangeData> LogChangeDatas { get; set; }
        public virtual DbSet<Data.LogDataFile> LogDataFiles { get; set; }
        public virtual DbSet<Data.Monitoring> Monitorings { get; set; }
        public virtual DbSet<Data.Position> Positions { get; set; }
        public virtual DbSet<Data.Quotation> Quotations { get; set; }
        public virtual DbSet<Data.Recovery> Recoveries { get; set; }
        public virtual DbSet<Data.Service> Services { get; set; }
        public virtual DbSet<Data.ShiftPart> ShiftParts { get; set; }
        public virtual DbSet<Data.SpecialGroup> SpecialGroups { get; set; }
        public virtual DbSet<Data.SpecialGroupValue> SpecialGroupValues { get; set; }
        public virtual DbSet<Data.Branch> Branches { get; set; }
        public virtual DbSet<Data.LogEmpYearSpec> LogEmpYearSpecs { get; set; }
        public virtual DbSet<Data.Group> Groups { get; set; }
        public virtual DbSet<Data.HospitalProductivity> HospitalProductivities { get; set; }
        public virtual DbSet<Data.LogShiftPart> LogShiftParts { get; set; }
        public virtual DbSet<Data.LogShiftRestPart> LogShiftRestParts { get; set; }
        public virtual DbSet<Data.LogShift> LogShifts { get; set; }
        public virtual DbSet<Data.ShiftRestPart> ShiftRestParts { get; set; }
        public virtual DbSet<Data.UserEmployee> UserEmployees { get; set; }
        public virtual DbSet<Data.UserFunction> UserFunctions { get; set; }
        public virtual DbSet<Data.UserSection> UserSections { get; set; }
        public virtual DbSet<Data.UagWeekTime> UagWeekTimes { get; set; }
        public virtual DbSet<Data.UserAccessGroup> UserAccessGroups { get; set; }
        public virtual DbSet<Data.User> Users { get; set; }
        public virtual DbSet<Data.UserActivity> UserActivities { get; set; }
        public virtual DbSet<Data.UserProfile> UserProfiles { get; set; }
        public virtual DbSet<Data.Sample> Samples { get; set; }
        public virtual DbSet<Data.EmpShift> EmpShifts { get; set; }
        public virtual DbSet<Data.EmpGrp> EmpGrps { get; set; }
        public virtual DbSet<Data.LogChangeShift> LogChangeShifts { get; set; }
        /// <summary>
        /// The set of the Mor_Mam entity (class in CardIssueRequest.cs), named as its table; queries and
        /// LINQ in callers use this name, so renaming it here breaks them even though the entity
        /// type stays the same.
        /// </summary>
        public virtual DbSet<Data.Mor_Mam> Mor_Mam { get; set; }
        public virtual DbSet<Data.MonthSpecTitle> MonthSpecTitles { get; set; }
        public virtual DbSet<Data.LogGroup> LogGroups { get; set; }
        public virtual DbSet<Data.ParamFileYearly> ParamFileYearlies { get; set; }
        public virtual DbSet<Data.Over> Overs { get; set; }
        public virtual DbSet<Data.LogBranchConfig> LogBranchConfigs { get; set; }
        public virtual DbSet<Data.LogParamFileYearly> LogParamFileYearlies { get; set; }
        public virtual DbSet<Data.LogMorMam> LogMorMams { get; set; }
        public virtual DbSet<Data.LogOver> LogOvers { get; set; }
        public virtual DbSet<Data.EmployeeExtendedInfo> EmployeeExtendedInfoes { get; set; }
        public virtual DbSet<Data.Karkerd> Karkerds { get; set; }
        public virtual DbSet<Data.EmployeeSummaryInformation> EmployeeSummaryInformations { get; set; }
        public virtual DbSet<Data.CardType> CardTypes { get; set; }
        public virtual DbSet<Data.EmployeeTemplate> EmployeeTemplates { get; set; }
        public virtual DbSet<Data.Handwork> Handworks { get; set; }
        public virtual DbSet<Data.LogParamFileMonthly> LogParamFileMonthlies { get; set; }
        public virtual DbSet<Data.HpShift> HpShifts { get; set; }
        public virtual DbSet<Data.BranchCard> BranchCards { get; set; }
        public virtual DbSet<Data.Card> Cards { get; set; }
        public virtual DbSet<Data.DailyWork> DailyWorks { get; set; }
        public virtual DbSet<Data.PartTime> PartTimes { get; set; }
        /// <summary>
        /// Types whose names start with View are exposed the same way as the table-backed entities,
        /// and nothing in this context treats them differently.
        /// </summary>
        public virtual DbSet<Data.ViewEmployee> ViewEmployees { get; set; }
        public virtual DbSet<Data.PayStructure> PayStructures { get; set; }
        /// <summary>
        /// The property name ends in 1 while its entity type is UserCard, and callers can reach the
        /// set only through this name.
        /// </summary>
        public virtual DbSet<Data.UserCard> UserCards1 { get; set; }
        public virtual DbSet<Data.ParamFileMonthly> ParamFileMonthlies { get; set; }
        public virtual DbSet<Data.EmpBranch> EmpBranches { get; set; }
        public virtual DbSet<Data.DeviceDeactiveTime> DeviceDeactiveTimes { get; set; }
        public virtual DbSet<Data.UserGate> UserGates { get; set; }
        public virtual DbSet<Data.Radeh> Radehs { get; set; }
        public virtual DbSet<Data.LogSection> LogSections { get; set; }
        public virtual DbSet<Data.ViewLogEmployee> ViewLogEmployees { get; set; }
        public virtual DbSet<Data.ViewLogEmployeeSummaryInformation> ViewLogEmployeeSummaryInformations { get; set; }
        public virtual DbSet<Data.LogEmployee> LogEmployees { get; set; }
        public virtual DbSet<Data.EmpNot> EmpNots { get; set; }
        public virtual DbSet<Data.Notification> Notifications { get; set; }
        public virtual DbSet<Data.BranchConfig> BranchConfigs { get; set; }
        public virtual DbSet<Data.BranchConfigTable> BranchConfigTables { get; set; }
        public virtual DbSet<Data.DeviceSpecialCard> DeviceSpecialCards { get; set; }
        public virtual DbSet<Data.EzReason> EzReasons { get; set; }
        public virtual DbSet<Data.Shift> Shifts { get; set; }
        public virtual DbSet<Data.Employee> Employees { get; set; }
        public virtual DbSet<Data.DalnoroConfig> DalnoroConfigs { get; set; }
        public virtual DbSet<Data.ReportSubtitle> ReportSubtitles { get; set; }
        public virtual DbSet<Data.LogOverTime> LogOverTimes { get; set; }
        public virtual DbSet<Data.OverTime> OverTimes { get; set; }
        public virtual DbSet<Data.Section> Sections { get; set; }
        public virtual DbSet<Data.WorkflowEmployeeSummaryInformation> WorkflowEmployeeSummaryInformations { get; set; }
        public virtual DbSet<Data.Product> Products { get; set; }
        public virtual DbSet<Data.ShiftOverTime> ShiftOverTimes { get; set; }
        public virtual DbSet<Data.LogShiftOverTime> LogShiftOverTimes { get; set; }
        /// <summary>
        /// Any set added here must have its entity type in the model metadata. Otherwise EF throws
        /// at the set's first use, saying the type is not part of the model for the context.
        /// </summary>
        public virtual DbSet<Data.Message> Messages { get; set; }
        #endregion
    }
}
