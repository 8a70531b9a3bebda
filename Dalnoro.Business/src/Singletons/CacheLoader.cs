/*
 * Loads reference data from SQL Server into in-memory caches, each held in a
 * DictionaryBaseCacheManager and owned by one process-wide instance. The static constructor
 * creates that instance, and the private constructor builds every cache manager before it calls
 * LoadAllCaches. The bulk loaders shown empty their cache and then refill it from a whole-table
 * query. The single-record loaders add one row and never remove anything. Each load opens its own
 * connection from ConnectionBuilderDataAccess, builds its command with CommandBuilderDataAccess,
 * and turns rows into cache objects with a Read or Create helper.
 */
using System;
using System.Data.SqlClient;
using System.Transactions;
using MD.PersianDateTime;
using ServiceShared.CacheManagment;
using Dalnoro.Business.Shared.Cache;
namespace Singletons
{
    sealed partial class CacheLoader
    {
        /// <summary>
        /// Assigned once by the static constructor, which the runtime runs once before the first
        /// use of the type. The first access to Instance therefore pays for loading every cache. If
        /// that load throws, the type fails to initialize, and every later access to Instance
        /// throws as well.
        /// </summary>
        readonly static CacheLoader instance;
        const string BranchesQuery = "SELECT * FROM Branches";
        const string BranchByCodeQuery = "SELECT * FROM Branches WHERE BranchCode = @BranchCode";
        readonly ICacheManager<BranchCache> branchCacheManager;
        /// <summary>
        /// Sec_No and BranchCode come from the Sections row, not from Employee. Because the join is
        /// an inner join, an employee whose Sec_No has no matching section is never loaded into the
        /// cache.
        /// </summary>
        const string EmployeeSelectQuery = @"SELECT e.[Emp_No],
                                                                  e.[Pers_No],
                                                                  e.[Name],
                                                                  e.[Family],
                                                                  e.[Emp_Date],
                                                                  e.[End_Date],
                                                                  e.[Pos_No],
                                                                  s.[Sec_No],
                                                                  e.[Grade_No],
                                                                  e.[Emp_Type],
                                                                  e.[IsCut],
                                                                  e.[Gender],
                                                                  s.[BranchCode],
                                                                  e.[Is_Uniq],
                                                                  e.[Ez_Type],
                                                                  e.[Sys_Active],
                                                                  e.[Fix_Kar],
                                                                  e.[Is_Mehman]
                                                           FROM   [Dalnoro].[dbo].[Employee] AS e
                                                                  INNER JOIN Sections AS s
                                                                       ON  s.Sec_No = e.Sec_No";
        readonly ICacheManager<EmployeeCache> employeeCacheManager;
        const string DalnoroConfigQuery = "SELECT * FROM DalnoroConfig";
        const string BranchConfigQuery = "SELECT * FROM BranchConfig";
        const string BranchConfigByCodeQuery = "SELECT * FROM BranchConfig WHERE BranchCode = @BranchCode";
        const string ParamFileYearlyQuery = "SELECT * FROM ParamFileYearly";
        const string ParamFileYearlyByBranchYearQuery = "SELECT * FROM ParamFileYearly WHERE BranchCode = @BranchCode AND [Year] = @Year";
        const string SsUserNameKey = "G_SSUN";
        const string SsPasswordKey = "G_SSP";
        const string SsComputerNameKey = "G_SSCN";
        const string SsSaKey = "G_SSSA";
        const string SsGateNameKey = "G_SSGN";
        const string SsPortTypeKey = "G_SSPT";
        const string SsCompanyKey = "G_SSCP";
        const string AutoUpdateKey = "SAU";
        const string LctCode = "LCT";
        const string LtmCode = "LTM";
        const string LcpCode = "LCP";
        /// <summary>
        /// Unlike the cache managers, this field is not readonly, so it can be replaced after
        /// construction.
        /// </summary>
        SystemConfigCache systemConfigCache;
        readonly ICacheManager<BranchConfigCache> branchConfigCacheManager;
        readonly ICacheManager<ParamFileYearlyCache> paramFileCacheManager;
        readonly ICacheManager<SectionCache> sectionCacheManager;
        const string SectionsQuery = "SELECT * FROM Sections";
        const string SectionByNoQuery = "SELECT * FROM Sections WHERE Sec_No = @Sec_No";
        readonly ICacheManager<UserCache> userCacheManager;
        const string UsersQuery = "SELECT * FROM Users";
        const string UserByIdQuery = "SELECT * FROM Users WHERE UserId = @UserId";
        /// <summary>
        /// {0} is a composite format placeholder, so the IN list has to be inserted by string
        /// formatting before the query can run.
        /// </summary>
        const string UsersByIdsQuery = "SELECT * FROM Users WHERE UserId IN ({0})";
        /// <summary>
        /// The per-branch values (Rep_Active, Sys_Active, R_S_Type, ReportOrder) come from
        /// BranchCards. CardType, IsDay and IsCertification come from the shared Cards row. The
        /// inner join drops any branch card whose Card_No has no Cards row.
        /// </summary>
        const string BranchCardsQuery = @" 
     SELECT bc.Id			 
 , 	bc.Card_No				 
 , 	bc.BranchCode			 
 , 	bc.Rep_Active			 
 , 	bc.Sys_Active			 
 , 	bc.R_S_Type				 
 , 	c.CardType				 
 , 	c.IsDay					 
 , 	bc.ReportOrder			 
 , 	c.IsCertification		 
  FROM BranchCards bc		 
  		INNER JOIN Cards c ON bc.Card_No = c.Card_No ";
        /// <summary>
        /// Uses the same column list as BranchCardsQuery, narrowed to one BranchCards.Id, so one
        /// row mapper can read the results of both queries.
        /// </summary>
        const string BranchCardByIdQuery = @" 
     SELECT bc.Id			 
 , 	bc.Card_No				 
 , 	bc.BranchCode			 
 , 	bc.Rep_Active			 
 , 	bc.Sys_Active			 
 , 	bc.R_S_Type				 
 , 	c.CardType				 
 , 	c.IsDay					 
 , 	bc.ReportOrder			 
 , 	c.IsCertification		 
  FROM BranchCards bc		 
  		INNER JOIN Cards c ON bc.Card_No = c.Card_No  
  WHERE bc.Id = @Id	";
        readonly ICacheManager<CardCache> cardCacheManager;
        readonly ICacheManager<DeviceCache> deviceCacheManager;
        /// <summary>
        /// Both joins are inner joins, so a device appears only when both its gate and its product
        /// row exist. The device's GateId is read from Gates, and its capabilities (fingerprint,
        /// face, RF reader) are read from Products.
        /// </summary>
        const string DeviceListSql = @" 
    SELECT g.GateId				 
 , 		 d.BranchCode			 
 , 		 d.DeviceNumber			 
 , 		 d.DeviceType			 
 , 		 p.EnrollStandard		 
 , 		 p.HasFingerPrint		 
 , 		 p.HasFace				 
 , 		 p.HasRfReader			 
 , 		 p.ProducerNo			 
 , 		 p.ProductType			 
 , 		 p.ProductNumber		 
    FROM	 Devices	d			 
   		 INNER JOIN Gates g ON d.GateId = g.GateId	 
   		 INNER JOIN Products p ON d.ProductNumber = p.ProductNumber	";
        /// <summary>
        /// Uses the same columns as DeviceListSql and filters on DeviceNumber. Keep the two column
        /// lists identical.
        /// </summary>
        const string DeviceByNumberQuery = @" 
    SELECT g.GateId				 
 , 		 d.BranchCode			 
 , 		 d.DeviceNumber			 
 , 		 d.DeviceType			 
 , 		 p.EnrollStandard		 
 , 		 p.HasFingerPrint		 
 , 		 p.HasFace				 
 , 		 p.HasRfReader			 
 , 		 p.ProducerNo			 
 , 		 p.ProductType			 
 , 		 p.ProductNumber		 
    FROM	 Devices	d			 
   		 INNER JOIN Gates g ON d.GateId = g.GateId	 
   		 INNER JOIN Products p ON d.ProductNumber = p.ProductNumber	 
 	WHERE	d.DeviceNumber = @DeviceNumber";
        /// <summary>
        /// A shift is read from four tables: the shift itself, its parts, its rest parts and its
        /// overtimes. Each table has a whole-table query and a by-Shift_No query, and the parts
        /// have to be combined by Shift_No.
        /// </summary>
        const string ShiftsQuery = "SELECT * FROM Shifts";
        const string ShiftPartsQuery = "SELECT * FROM ShiftParts";
        const string ShiftRestPartsQuery = "SELECT * FROM ShiftRestParts";
        const string ShiftByNoQuery = "SELECT * FROM Shifts WHERE Shift_No = @Shift_No";
        const string ShiftPartsByNoQuery = "SELECT * FROM ShiftParts WHERE Shift_No = @Shift_No";
        const string ShiftRestPartsByNoQuery = "SELECT * FROM ShiftRestParts WHERE Shift_No = @Shift_No";
        const string ShiftOverTimesQuery = "SELECT * FROM ShiftOverTimes";
        const string ShiftOverTimesByNoQuery = "SELECT * FROM ShiftOverTimes WHERE Shift_No = @Shift_No";
        readonly ICacheManager<ShiftCache> shiftCacheManager;
        readonly ICacheManager<GroupCache> groupCacheManager;
        const string GroupsQuery = "SELECT * FROM Groups";
        const string GroupByNoQuery = "SELECT * FROM Groups WHERE Grp_No = @Grp_No";
        readonly ICacheManager<HpShiftCache> hpShiftCacheManager;
        const string HpShiftsQuery = "SELECT * FROM HpShifts";
        static CacheLoader()
        {
            instance = new CacheLoader();
        }
        /// <summary>
        /// Every manager must be created before LoadAllCaches runs, because the loaders write into
        /// these fields. Moving the call earlier would make them add to null managers.
        /// </summary>
        CacheLoader()
        {
            branchCacheManager = new DictionaryBaseCacheManager<BranchCache>();
            branchConfigCacheManager = new DictionaryBaseCacheManager<BranchConfigCache>();
            paramFileCacheManager = new DictionaryBaseCacheManager<ParamFileYearlyCache>();
            userCacheManager = new DictionaryBaseCacheManager<UserCache>();
            sectionCacheManager = new DictionaryBaseCacheManager<SectionCache>();
            employeeCacheManager = new DictionaryBaseCacheManager<EmployeeCache>();
            cardCacheManager = new DictionaryBaseCacheManager<CardCache>();
            deviceCacheManager = new DictionaryBaseCacheManager<DeviceCache>();
            shiftCacheManager = new DictionaryBaseCacheManager<ShiftCache>();
            groupCacheManager = new DictionaryBaseCacheManager<GroupCache>();
            hpShiftCacheManager = new DictionaryBaseCacheManager<HpShiftCache>();
            LoadAllCaches();
        }
        public static CacheLoader Instance => instance;
        public ICacheManager<BranchCache> BranchCacheManager => branchCacheManager;
        /// <summary>
        /// Rebuilds the branch cache from every row of Branches.
        /// </summary>
        public void LoadBranches()
        {
            // Clearing before the query means callers can see an empty or partly filled cache
            // while the reload runs. If the query fails, the cache stays empty.
            BranchCacheManager.Clear();
            using (SqlConnection connection = ConnectionBuilderDataAccess.GetConnection())
            {
                using (SqlCommand command = CommandBuilderDataAccess.Build(BranchesQuery, connection))
                {
                    command.Connection.Open();
                    SqlDataReader reader = command.ExecuteReader();
                    while (reader.Read())
                    {
                        BranchCacheManager.Add(ReadBranch(reader));
                    }
                }
            }
        }
        /// <summary>
        /// Refreshes a single branch without clearing the cache. If no row matches, nothing is
        /// added or removed, so a deleted branch keeps its old cached entry. What happens when the
        /// code is already cached depends on the manager's Add.
        /// </summary>
        public void LoadBranch(int BranchCode)
        {
            using (SqlConnection connection = ConnectionBuilderDataAccess.GetConnection())
            {
                using (SqlCommand command = CommandBuilderDataAccess.Build(BranchByCodeQuery, connection))
                {
                    // SqlClient matches a parameter name given without the @ prefix to @BranchCode
                    // in the query text. The cast to object selects the value constructor rather
                    // than an SqlDbType overload.
                    SqlParameter parameter = command.Parameters.Add(new SqlParameter("BranchCode", (object)BranchCode));
                    command.Connection.Open();
                    SqlDataReader reader = command.ExecuteReader();
                    // Only the first row is read, so at most one branch is added per call.
                    if (reader.Read())
                    {
                        BranchCacheManager.Add(ReadBranch(reader));
                    }
                }
            }
        }
        /// <summary>
        /// Reads columns by name, so the result of SELECT * must include BranchCode, IsHeadOffice,
        /// ManagerEmp_No and Title. The other columns are converted by the ConvertToValueType
        /// extensions. ManagerEmp_No gets an explicit DBNull check because a missing manager must
        /// stay distinguishable from a number.
        /// </summary>
        private static BranchCache ReadBranch(SqlDataReader dr)
        {
            BranchCache Branchs = new BranchCache();
            Branchs.BranchCode = dr["BranchCode"].ConvertToValueTypeInt();
            Branchs.IsHeadOffice = dr["IsHeadOffice"].ConvertToValueTypeBool();
            // A NULL column gives null, and a stored 15 gives 15. Without the check, DBNull would
            // go through the int converter.
            Branchs.ManagerEmp_No = dr["ManagerEmp_No"] != DBNull.Value ? dr["ManagerEmp_No"].ConvertToValueTypeInt() : (int?)null;
            Branchs.Title = dr["Title"].ConvertToValueTypeString();
            return Branchs;
        }
        public ICacheManager<EmployeeCache> EmployeeCacheManager => employeeCacheManager;
        /// <summary>
        /// Rebuilds the employee cache from the Employee and Sections join. It clears first, just
        /// like LoadBranches, with the same empty-while-loading behaviour.
        /// </summary>
        public void LoadEmployees()
        {
            EmployeeCacheManager.Clear();
            using (SqlConnection connection = ConnectionBuilderDataAccess.GetConnection())
            {
                using (SqlCommand command = CommandBuilderDataAccess.Build(EmployeeSelectQuery, connection))
                {
                    command.Connection.Open();
                    SqlDataReader reader = command.ExecuteReader();
                    while (reader.Read())
                    {
                        // CreateEmployeeCache maps the columns listed in EmployeeSelectQuery, so
                        // any column removed from that query breaks the mapping.
                        EmployeeCacheManager.Add(CreateEmployeeCache(reader));
                    }
                }
            }
        }
        /// <summary>
        /// Loads or refreshes one employee without clearing the cache. The same join is written out
        /// here with a WHERE on Emp_No, and both copies must list the same columns because
        /// CreateEmployeeCache reads both.
        /// </summary>
        public void LoadEmployee(int Emp_No)
        {
            string query = @"SELECT e.[Emp_No],
                                                                  e.[Pers_No],
                                                                  e.[Name],
                                                                  e.[Family],
                                                                  e.[Emp_Date],
                                                                  e.[End_Date],
                                                                  e.[Pos_No],
                                                                  s.[Sec_No],
                                                                  e.[Grade_No],
                                                                  e.[Emp_Type],
                                                                  e.[IsCut],
                                                                  e.[Gender],
                                                                  s.[BranchCode],
                                                                  e.[Is_Uniq],
                                                                  e.[Ez_Type],
                                                                  e.[Sys_Active],
                                                                  e.[Fix_Kar],
                                                                  e.[Is_Mehman]
                                                           FROM   [Dalnoro].[dbo].[Employee] AS e
                                                                  INNER JOIN Sections AS s
                                                                       ON  s.Sec_No = e.Sec_No WHERE Emp_No = @Emp_No";
            using (SqlConnection connection = ConnectionBuilderDataAccess.GetConnection())
            {
                using (SqlCommand command = CommandBuilderDataAccess.Build(query, connection))
                {
                    // The boxed Emp_No fills @Emp_No. The name given without @ is matched the same
                    // way as in LoadBranch.
                    SqlParameter parameter = command.Parameters.Add(new SqlParameter("Emp_No", (object)Emp_No));
                    command.Connection.Open();
                    SqlDataReader reader = command.ExecuteReader();
                    // If the employee does not exist, or its section row is missing (the join is
                    // an inner join), nothing is added and any entry already cached for that
                    // number is left as it was.
                    if (reader.Read())
                    {
                        EmployeeCacheManager.Add(CreateEmployeeCache(reader));
                    }
                }
            }
        }
    }
}
