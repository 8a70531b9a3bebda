/*
 * Reads and writes rows of the Employee table through one Entity Framework context, using three
 * styles of access. The null-check hooks and OriginalSelectAll plug into the generic base object.
 * The instance methods get a connection through GetOpenConnection on the context's connection and
 * run Dapper calls against named stored procedures, a view or inline SQL, each reusing the
 * context's command timeout. The static Get*Command methods only build SQL text from an Employee,
 * a number or a list and leave running it to the caller. Every single-employee UPDATE text is
 * keyed on Emp_No, the same column the class reports as its identifier.
 */
using Dapper;
using Dalnoro.Common;
using Dalnoro.Common.BusinessBase;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase.Dalnoro.Dto;
using ServiceShared.EntityFrameworkBase;
using Dalnoro.ServiceShared.HelperAndUtilities.SharedDto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.WorkflowDefinitions;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject
{
    /// <summary>
    /// Business object for Employee with an int key. The constructor hands the context to the base,
    /// and every instance method below takes its Dapper connection from that same context's
    /// Database.Connection.
    /// </summary>
    public class EmployeeOrginalStateBusinessObject : BaseBusinessObject<Employee, int>
    {
        /// <summary>
        /// Stored procedure names passed to Dapper with CommandType.StoredProcedure. Changing a
        /// string here changes which database object is called. Parameter names do not come from
        /// here; they come from the property names of the anonymous objects built in each method.
        /// </summary>
        private const string BulkUpdateForYearSpecProcedure = "dalnoro_emp_BulkUpdateForYearSpec";
        private const string BulkUpdateProcedure = "dalnoro_emp_BulkUpdate";
        private const string GetSpecificYearSpecProcedure = "dalnoro_emp_GetSpecificYearSpec";
        private const string GetNextAndPreviousProcedure = "dalnoro_emp_GetNextAndPrevious";
        private const string GetEmployeeRoleProcedure = "WF_GetEmployeeRole";

        public EmployeeOrginalStateBusinessObject(DalnoroEntities context)
            : base(context)
        {
        }

        #region Properties
        /// <summary>
        /// Supplies Emp_No to the base class as the key column. The hand-built UPDATE texts below
        /// (IsCut, reemployment, end date, full and partial update) all filter on this same column,
        /// so the two must stay in step.
        /// </summary>
        protected override string IdentifierColumnName
        {
            get { return "Emp_No"; }
        }
        #endregion

        #region Public Method
        /// <summary>
        /// Rejects a null entity by throwing BusinessBaseException with EntityNotExist and the
        /// English default message. The BeforeAdd source tag records which hook raised it. A
        /// non-null entity passes through with no further checks.
        /// </summary>
        protected override void BeforeAddOrInsert(Employee entity)
        {
            if (entity == null)
                throw new BusinessBaseException(OperationResultStatus.EntityNotExist,
                        EnglishResourceManager.DefualtResource.EntityNotExist, BusinessBaseExceptionSource.BeforeAdd);
        }

        /// <summary>
        /// Same null guard as the add hook, tagged BeforeUpdate. Field values of a non-null entity
        /// are not checked here.
        /// </summary>
        protected override void BeforeUpdateOrSaveChanges(Employee entity)
        {
            if (entity == null)
                throw new BusinessBaseException(OperationResultStatus.EntityNotExist,
                        EnglishResourceManager.DefualtResource.EntityNotExist, BusinessBaseExceptionSource.BeforeUpdate);
        }

        /// <summary>
        /// Same null guard again, tagged BeforeDelete so the exception source differs from the add
        /// and update cases.
        /// </summary>
        protected override void BeforeRemoveOrDelete(Employee entity)
        {
            if (entity == null)
                throw new BusinessBaseException(OperationResultStatus.EntityNotExist,
                        EnglishResourceManager.DefualtResource.EntityNotExist, BusinessBaseExceptionSource.BeforeDelete);
        }

        /// <summary>
        /// Delegates to the base OriginalSelectAllWithPaging with the caller's predicate builder
        /// and null, null and false as the remaining arguments. Callers therefore never supply
        /// those three values themselves.
        /// </summary>
        public IQueryable<Employee> OriginalSelectAll(ServicePredicateBuilder<Employee> servicePredicateBuilder)
        {
            return this.OriginalSelectAllWithPaging(servicePredicateBuilder, null, null, false);
        }

        /// <summary>
        /// Runs the year-spec bulk procedure with every argument forwarded unchanged. Unlike
        /// EmployeeBulkUpdate, employeeNumbers arrives here already as a string and there is no
        /// empty-input early return, so the procedure is called even when it is null.
        /// </summary>
        public void BulkUpdateForYearSpec(Guid? userId, string username,
            int? applicationId,
            int? changeTypeForUpdate, int? changeTypeForInsert, string additionalInformation,
                string employeeNumbers, int? specCode, int? month,
                int? year, int? valueForSet, int? defaultValue)
        {
            // The connection is disposed at the end of the using block, so all work with it,
            // including reading results, must finish inside the block.
            using (var connection = (context.Database.Connection as SqlConnection).GetOpenConnection())
            {
                // Dapper turns each property of this anonymous object into a procedure parameter
                // of the same name, for example @userId. Renaming a method parameter therefore
                // renames the SQL parameter, and the procedure's parameter list must match these
                // twelve names.
                var parameters = new
                {
                    userId,
                    username,
                    applicationId,
                    changeTypeForUpdate,
                    changeTypeForInsert,
                    additionalInformation,
                    employeeNumbers,
                    specCode,
                    month,
                    year,
                    valueForSet,
                    defaultValue
                };

                // Query is used only to run the procedure, and any rows it returns are discarded.
                // Passing transaction null means the call is not enlisted in a transaction by this
                // method. The timeout is the context's own CommandTimeout, so Dapper calls share
                // the limit set for the context.
                connection.Query(BulkUpdateForYearSpecProcedure,
                    parameters,
                    transaction: null,
                    commandTimeout: context.Database.CommandTimeout, commandType: CommandType.StoredProcedure);
            }
        }

        /// <summary>
        /// Sends one bulk update for a list of employees, one field name, a year and a month to the
        /// procedure. The integer list is flattened to a comma-separated string because the
        /// procedure takes the numbers as a single text parameter.
        /// </summary>
        public void EmployeeBulkUpdate(Guid? userId, string username, int applicationId,
            string additionalInformation, string updateableField, List<int> employeeNumbers, int year, int month)
        {
            // A null or empty list returns before any connection is opened, so no procedure call
            // is made and nothing is reported to the caller.
            if (CollectionHelper.IsCollectionNullOrEmpty(employeeNumbers) == true)
                return;

            using (var connection = (context.Database.Connection as SqlConnection).GetOpenConnection())
            {
                // The employeeNumbers property replaces the list with its joined form under the
                // same parameter name. For example, [12, 7, 30] becomes "12,7,30", in the list's
                // own order and with duplicates kept.
                var parameters = new
                {
                    userId,
                    username,
                    applicationId,
                    additionalInformation,
                    updateableField,

                    employeeNumbers = string.Join(",", employeeNumbers),
                    year,
                    month
                };

                // Like the year-spec call, the procedure is run through Query with no transaction
                // and any returned rows are thrown away.
                connection.Query(BulkUpdateProcedure,
                    parameters,
                    transaction: null,
                    commandTimeout: context.Database.CommandTimeout, commandType: CommandType.StoredProcedure);
            }
        }

        /// <summary>
        /// Returns one result row per match from the specific-year-spec procedure for the given
        /// employees, spec code and year. A null or empty list yields a new empty list without
        /// touching the database, so callers never receive null.
        /// </summary>
        public List<EmployeeSpecificYearSpecResult> GetSpecificYearSpec(List<int> employeeNumbers,
            int specCode, int year)
        {
            if (CollectionHelper.IsCollectionNullOrEmpty(employeeNumbers) == true)
                return new List<EmployeeSpecificYearSpecResult>();

            using (var connection = (context.Database.Connection as SqlConnection).GetOpenConnection())
            {
                // The list is joined with commas, so [5, 9] is sent as "5,9" together with
                // specCode and year under those exact parameter names.
                var parameters = new
                {
                    employeeNumbers = string.Join(",", employeeNumbers),
                    specCode,
                    year
                };

                // Dapper maps each returned column onto the EmployeeSpecificYearSpecResult
                // property of the same name. ToList runs inside the using block, so the list is
                // complete before the connection is disposed.
                return connection.Query<EmployeeSpecificYearSpecResult>(GetSpecificYearSpecProcedure,
                    parameters,
                    commandTimeout: context.Database.CommandTimeout, commandType: CommandType.StoredProcedure).ToList();
            }
        }

        /// <summary>
        /// Asks the procedure for the employee numbers next to and before employeeNumber, scoped by
        /// an optional list and a field name. It always returns a fresh EmployeeNextAndPrevious
        /// object, never null.
        /// </summary>
        public EmployeeNextAndPrevious GetNextAndPreviousEmployeeNumber(List<int> employeeNumbers,
            int employeeNumber, string fieldName)
        {
            // Unlike the other list methods, a null or empty list does not short-circuit here: the
            // variable keeps its initial value and the procedure is still called.
            string selectedEmployeeNumber = string.Empty;
            if (CollectionHelper.IsCollectionNotNullOrEmpty(employeeNumbers) == true)
            {
                // For example, [3, 8, 11] becomes "3,8,11". The local's name,
                // selectedEmployeeNumber, becomes the procedure parameter name.
                selectedEmployeeNumber = string.Join(",", employeeNumbers);
            }

            using (var connection = (context.Database.Connection as SqlConnection).GetOpenConnection())
            {
                var parameters = new
                {
                    selectedEmployeeNumber,
                    employeeNumber,
                    fieldName
                };

                // QueryFirstOrDefault reads only the first row and yields null when the procedure
                // returns no rows. Any later rows are ignored.
                EmployeeNextAndPrevious value = connection.QueryFirstOrDefault<EmployeeNextAndPrevious>(GetNextAndPreviousProcedure,
                    parameters,
                    commandTimeout: context.Database.CommandTimeout, commandType: CommandType.StoredProcedure);

                // A new object is built instead of returning the mapped one, so only Next and
                // Previous are carried over. When nothing was found, the caller gets an object
                // whose two values are left at their defaults.
                EmployeeNextAndPrevious data = new EmployeeNextAndPrevious();

                if (value != null)
                {
                    data.Next = value.Next;
                    data.Previous = value.Previous;
                }
                return data;
            }
        }

        /// <summary>
        /// Looks up an employee's workflow role through the role procedure. It returns null when
        /// the procedure gives no row or a null first column, and otherwise the integer cast to
        /// RoleEnumeration.
        /// </summary>
        public RoleEnumeration? GetEmployeeWorkflowRole(int employeeNumber)
        {
            using (var connection = (context.Database.Connection as SqlConnection).GetOpenConnection())
            {
                // The parameter is named Emp_No explicitly, so the procedure receives @Emp_No even
                // though the C# argument is employeeNumber.
                var parameters = new
                {
                    Emp_No = employeeNumber
                };

                // Reading into int? lets both a missing row and a NULL value arrive as null
                // instead of failing the conversion to int.
                int? value = connection.QueryFirstOrDefault<int?>(GetEmployeeRoleProcedure,
                    parameters,
                    commandTimeout: context.Database.CommandTimeout, commandType: CommandType.StoredProcedure);

                if (value != null)
                {
                    // A C# enum cast does not check that the number is a defined member, so an
                    // unknown role value from the database comes back as an undefined
                    // RoleEnumeration rather than an error.
                    return (RoleEnumeration)value;
                }

                return null;
            }
        }

        /// <summary>
        /// Builds, without running, an UPDATE that marks one employee as cut. It sets IsCut to 1
        /// and Sys_Active to 0 and takes End_Date and Cut_Reason from the entity. Each value passes
        /// through DBConvert before it is placed into the text.
        /// </summary>
        public static string GetUpdateCommandForIsCut(Employee entity)
        {
            string sql = @"UPDATE Employee SET IsCut = 1, Sys_Active = 0, End_Date = {0}, Cut_Reason = {1} WHERE Emp_No = {2};";
            string sqlCommand = string.Format(sql, entity.End_Date.DBConvert(),
                entity.Cut_Reason.DBConvert(), entity.Emp_No.DBConvert());

            return sqlCommand;
        }

        /// <summary>
        /// Builds the reverse of the cut command: it clears IsCut and End_Date, sets Sys_Active
        /// back to 1 and writes the entity's Emp_Date. Cut_Reason is not touched, so a stored
        /// reason stays in the row.
        /// </summary>
        public static string GetUpdateCommandForReemployment(Employee entity)
        {
            string sql = @"UPDATE Employee SET IsCut = 0, Sys_Active = 1, End_Date = NULL, Emp_Date = {0} WHERE Emp_No = {1};";
            string sqlCommand = string.Format(sql, entity.Emp_Date.DBConvert(),
                entity.Emp_No.DBConvert());

            return sqlCommand;
        }

        /// <summary>
        /// Builds an UPDATE of End_Date alone for one employee number. The nullable int is handed
        /// to DBConvert like any other value, and the text is returned for the caller to run.
        /// </summary>
        public static string GetUpdateCommandForEndDate(int employeeNumber,
            int? endDate)
        {
            string sql = @"UPDATE Employee SET End_Date = {0} WHERE Emp_No = {1};";
            string sqlCommand = string.Format(sql, endDate.DBConvert(), employeeNumber.DBConvert());

            return sqlCommand;
        }

        /// <summary>
        /// Builds, without running, a full INSERT for one Employee. Column names, the placeholders
        /// {1} to {103} and the arguments below must stay in the same order. Adding a column means
        /// adding its name, a new numbered placeholder and an argument at the matching position.
        /// </summary>
        public static string GetInsertCommand(Employee entity)
        {
            // These two strings fill {0}, just after the last column name, and {104}, just after
            // the last value, so the column list and the value list stay paired.
            string HealthMotivationField = string.Empty;
            string HealthMotivationValue = string.Empty;
            // Each "--<...>" after a placeholder is an SQL line comment noting the column's type.
            // SQL ignores it because the separating comma starts the next line.
            string sql = @" 
INSERT INTO [dbo].[Employee]								
           ([Emp_No]									
           , [Pers_No]									
           , [Name]										
           , [Family]									
           , [NationalId]								
           , [MobileNumber]								
           , [Email]									
           , [Address]									
           , [Tel]										
           , [Emp_Date]									
           , [End_Date]									
           , [Birth_Date]								
           , [Pos_No]									
           , [Sec_No]									
           , [Grade_No]									
           , [Emp_Type]									
           , [Gender]									
           , [IsCut]									
           , [Cut_Reason]								
           , [HasBreakfast]								
           , [HasLunch]									
           , [HasDinner]								
           , [DelayTime]								
           , [HurryTime]								
           , [FloatingType]								
           , [MJobran]									
           , [RJobran]									
           , [DelayFloatingTime]						
           , [HurryFloatingTime]						
           , [ExitFloatingTime]							
           , [MaxFloatingTime]							
           , [MaxFloatingCount]							
           , [FloatingToMor]							
           , [MaxDayOver]								
           , [MaxHolidOver]								
           , [MinPrevOver]								
           , [MinBainOver]								
           , [MinAfterOver]								
           , [MinHolidOver]								
           , [Prev_BNOver]								
           , [After_BNOver]								
           , [Bain_BNOver]								
           , [Holiday_BNOver]							
           , [Min_Shab]									
           , [Ez_Type]									
           , [Mazad_Time]								
           , [Mazad_TimeR]								
           , [Mazad_TimeRz]								
           , [InformWay]								
           , [InformGh]									
           , [InformMorMam]								
           , [InformIO]									
           , [Is_Karmand]								
           , [Sys_Active]								
           , [Esteh_Save_Main]							
           , [Esteh_Save]								
           , [Is_Janbaz]								
           , [Janbaz_Tim]								
           , [Janbaz_E_T]								
           , [Grp_No]									
           , [Sabet_Ez]									
           , [Peldavia_Prsnt]								
           , [Fix_Kar]									
           , [Is_Uniq]									
           , [Karkerd3]									
           , [Grp1_No]									
           , [Grp2_No]									
           , [Grp3_No]									
           , [Grp4_No]									
           , [Grp5_No]									
           , [Almosanna]								
           , [Barcode]									
           , [Kasr_EsthType]							
           , [Kasr_Esth]								
           , [Holiday_KasrEsth]							
           , [Holiday_KasrBh]							
           , [ServiceNumber]							
           , [MonthOfKhedmat]							
           , [HardWorkPercent]							
           , [UnusualTurnShiftTime]						
           , [HospitalProductivityId]					
           , [IsNaft]									
           , [NaftKasrKh]								
           , [NaftIncKh]								
           , [NaftKhPlace]								
           , [MaxHardWorkMors]							
           , [UserDevicePassword]						
           , [UserDevicePrivilage]						
           , [UserDeviceEnabled]						
           , [UserDeviceAuth]							
           , [UserDeviceCardId]							
           , [Ejbari_Mor]								
           , [MilkFeedingTime]							
           , [MilkFeedingStartDate]						
           , [MilkFeedingEndDate]						
           , [WF_SpecialKartabl]						
           , [FloatingState]							
           , [DalnoroPayroll]								
           , [MilkTimeEz]								
           , [P10]      								
           , [P11]      								
           , [Modi_Date]   								
           , [BranchCode]  								
           {0}											
           )											
     VALUES												
           ( {1} --<Emp_No, int,>						
           , {2} --<Pers_No, bigint,>					
           , {3} --<Name, nvarchar(35),>				
           , {4} --<Family, nvarchar(35),>				
           , {5} --<NationalId, nvarchar(10),>			
           , {6} --<MobileNumber, nvarchar(12),>		
           , {7} --<Email, nvarchar(100),>				
           , {8} --<Address, nvarchar(200),>			
           , {9} --<Tel, nvarchar(50),>					
           , {10} --<Emp_Date, int,>					
           , {11} --<End_Date, int,>					
           , {12} --<Birth_Date, int,>					
           , {13} --<Pos_No, int,>						
           , {14} --<Sec_No, int,>						
           , {15} --<Grade_No, int,>					
           , {16} --<Emp_Type, int,>					
           , {17} --<Gender, tinyint,>					
           , {18} --<IsCut, bit,>						
           , {19} --<Cut_Reason, nvarchar(200),>		
           , {20} --<HasBreakfast, bit,>				
           , {21} --<HasLunch, bit,>					
           , {22} --<HasDinner, bit,>					
           , {23} --<DelayTime, int,>					
           , {24} --<HurryTime, int,>					
           , {25} --<FloatingType, smallint,>			
           , {26} --<MJobran, int,>						
           , {27} --<RJobran, int,>						
           , {28} --<DelayFloatingTime, int,>			
           , {29} --<HurryFloatingTime, int,>			
           , {30} --<ExitFloatingTime, int,>			
           , {31} --<MaxFloatingTime, int,>				
           , {32} --<MaxFloatingCount, smallint,>		
           , {33} --<FloatingToMor, bit,>				
           , {34} --<MaxDayOver, int,>					
           , {35} --<MaxHolidOver, int,>				
           , {36} --<MinPrevOver, int,>					
           , {37} --<MinBainOver, int,>					
           , {38} --<MinAfterOver, int,>				
           , {39} --<MinHolidOver, int,>				
           , {40} --<Prev_BNOver, int,>					
           , {41} --<After_BNOver, int,>				
           , {42} --<Bain_BNOver, int,>					
           , {43} --<Holiday_BNOver, int,>				
           , {44} --<Min_Shab, int,>					
           , {45} --<Ez_Type, smallint,>				
           , {46} --<Mazad_Time, int,>					
           , {47} --<Mazad_TimeR, int,>					
           , {48} --<Mazad_TimeRz, int,>				
           , {49} --<InformWay, smallint,>				
           , {50} --<InformGh, bit,>					
           , {51} --<InformMorMam, bit,>				
           , {52} --<InformIO, bit,>					
           , {53} --<Is_Karmand, smallint,>				
           , {54} --<Sys_Active, bit,>					
           , {55} --<Esteh_Save_Main, int,>				
           , {56} --<Esteh_Save, int,>					
           , {57} --<Is_Janbaz, bit,>					
           , {58} --<Janbaz_Tim, int,>					
           , {59} --<Janbaz_E_T, smallint,>				
           , {60} --<Grp_No, smallint,>					
           , {61} --<Sabet_Ez, int,>					
           , {62} --<Peldavia_Prsnt, float,>				
           , {63} --<Fix_Kar, smallint,>				
           , {64} --<Is_Uniq, smallint,>				
           , {65} --<Karkerd3, int,>					
           , {66} --<Grp1_No, int,>						
           , {67} --<Grp2_No, int,>						
           , {68} --<Grp3_No, int,>						
           , {69} --<Grp4_No, int,>						
           , {70} --<Grp5_No, int,>						
           , {71} --<Almosanna, smallint,>				
           , {72} --<Barcode, bit,>						
           , {73} --<Kasr_EsthType, smallint,>			
           , {74} --<Kasr_Esth, int,>					
           , {75} --<Holiday_KasrEsth, int,>			
           , {76} --<Holiday_KasrBh, int,>				
           , {77} --<ServiceNumber, int,>				
           , {78} --<MonthOfKhedmat, int,>				
           , {79} --<HardWorkPercent, int,>				
           , {80} --<UnusualTurnShiftTime, bit,>		
           , {81} --<HospitalProductivityId, int,>		
           , {82} --<IsNaft, bit,>						
           , {83} --<NaftKasrKh, int,>					
           , {84} --<NaftIncKh, int,>					
           , {85} --<NaftKhPlace, smallint,>			
           , {86} --<MaxHardWorkMors, int,>				
           , {87} --<UserDevicePassword, nvarchar(100),>
           , {88} --<UserDevicePrivilage, smallint,>	
           , {89} --<UserDeviceEnabled, bit,>			
           , {90} --<UserDeviceAuth, int,>				
           , {91} --<UserDeviceCardId, int,>			
           , {92} --<Ejbari_Mor, int,>					
           , {93} --<MilkFeedingTime, int,>				
           , {94} --<MilkFeedingStartDate, int,>		
           , {95} --<MilkFeedingEndDate, int,>			
           , {96} --<WF_SpecialKartabl, int,>			
           , {97} --<FloatingState, bit,>				
           , {98} --<DalnoroPayroll, bit,>					
           , {99}--<MilkTimeEz, bit,>					
           , {100}--<P10, nvarchar(100),>				
           , {101}--<P11, nvarchar(100),>			    
           , {102}--<Modi_Date, DateTime,>              
           , {103}--<BranchCode, int,>                  
			 {104}											
           ) ";

            // Arguments are positional: the first fills {0}, then Emp_No fills {1} and so on up to
            // {104}. Modi_Date is not read from the entity; it is always stamped with
            // DateTime.Now, the local clock of the machine building the text.
            string sqlCommand = string.Format(sql, HealthMotivationField,
                entity.Emp_No.DBConvert(),
                entity.Pers_No.DBConvert(),
                entity.Name.DBConvert(),
                entity.Family.DBConvert(),
                entity.NationalId.DBConvert(),
                entity.MobileNumber.DBConvert(),
                entity.Email.DBConvert(),
                entity.Address.DBConvert(),
                entity.Tel.DBConvert(),
                entity.Emp_Date.DBConvert(),
                entity.End_Date.DBConvert(),
                entity.Birth_Date.DBConvert(),
                entity.Pos_No.DBConvert(),
                entity.Sec_No.DBConvert(),
                entity.Grade_No.DBConvert(),
                entity.Emp_Type.DBConvert(),
                entity.Gender.DBConvert(),
                entity.IsCut.DBConvert(),
                entity.Cut_Reason.DBConvert(),
                entity.HasBreakfast.DBConvert(),
                entity.HasLunch.DBConvert(),
                entity.HasDinner.DBConvert(),
                entity.DelayTime.DBConvert(),
                entity.HurryTime.DBConvert(),
                entity.FloatingType.DBConvert(),
                entity.MJobran.DBConvert(),
                entity.RJobran.DBConvert(),
                entity.DelayFloatingTime.DBConvert(),
                entity.HurryFloatingTime.DBConvert(),
                entity.ExitFloatingTime.DBConvert(),
                entity.MaxFloatingTime.DBConvert(),
                entity.MaxFloatingCount.DBConvert(),
                entity.FloatingToMor.DBConvert(),
                entity.MaxDayOver.DBConvert(),
                entity.MaxHolidOver.DBConvert(),
                entity.MinPrevOver.DBConvert(),
                entity.MinBainOver.DBConvert(),
                entity.MinAfterOver.DBConvert(),
                entity.MinHolidOver.DBConvert(),
                entity.Prev_BNOver.DBConvert(),
                entity.After_BNOver.DBConvert(),
                entity.Bain_BNOver.DBConvert(),
                entity.Holiday_BNOver.DBConvert(),
                entity.Min_Shab.DBConvert(),
                entity.Ez_Type.DBConvert(),
                entity.Mazad_Time.DBConvert(),
                entity.Mazad_TimeR.DBConvert(),
                entity.Mazad_TimeRz.DBConvert(),
                entity.InformWay.DBConvert(),
                entity.InformGh.DBConvert(),
                entity.InformMorMam.DBConvert(),
                entity.InformIO.DBConvert(),
                entity.Is_Karmand.DBConvert(),
                entity.Sys_Active.DBConvert(),
                entity.Esteh_Save_Main.DBConvert(),
                entity.Esteh_Save.DBConvert(),
                entity.Is_Janbaz.DBConvert(),
                entity.Janbaz_Tim.DBConvert(),
                entity.Janbaz_E_T.DBConvert(),
                entity.Grp_No.DBConvert(),
                entity.Sabet_Ez.DBConvert(),
                entity.Peldavia_Prsnt.DBConvert(),
                entity.Fix_Kar.DBConvert(),
                entity.Is_Uniq.DBConvert(),
                entity.Karkerd3.DBConvert(),
                entity.Grp1_No.DBConvert(),
                entity.Grp2_No.DBConvert(),
                entity.Grp3_No.DBConvert(),
                entity.Grp4_No.DBConvert(),
                entity.Grp5_No.DBConvert(),
                entity.Almosanna.DBConvert(),
                entity.Barcode.DBConvert(),
                entity.Kasr_EsthType.DBConvert(),
                entity.Kasr_Esth.DBConvert(),
                entity.Holiday_KasrEsth.DBConvert(),
                entity.Holiday_KasrBh.DBConvert(),
                entity.ServiceNumber.DBConvert(),
                entity.MonthOfKhedmat.DBConvert(),
                entity.HardWorkPercent.DBConvert(),
                entity.UnusualTurnShiftTime.DBConvert(),
                entity.HospitalProductivityId.DBConvert(),
                entity.IsNaft.DBConvert(),
                entity.NaftKasrKh.DBConvert(),
                entity.NaftIncKh.DBConvert(),
                entity.NaftKhPlace.DBConvert(),
                entity.MaxHardWorkMors.DBConvert(),
                entity.UserDevicePassword.DBConvert(),
                entity.UserDevicePrivilage.DBConvert(),
                entity.UserDeviceEnabled.DBConvert(),
                entity.UserDeviceAuth.DBConvert(),
                entity.UserDeviceCardId.DBConvert(),
                entity.Ejbari_Mor.DBConvert(),
                entity.MilkFeedingTime.DBConvert(),
                entity.MilkFeedingStartDate.DBConvert(),
                entity.MilkFeedingEndDate.DBConvert(),
                entity.WF_SpecialKartabl.DBConvert(),
                entity.FloatingState.DBConvert(),
                entity.DalnoroPayroll.DBConvert(),
                entity.MilkTimeEz.DBConvert(),
                entity.P10.DBConvert(),
                entity.P11.DBConvert(),
                DateTime.Now.DBConvert(),
                entity.BranchCode.DBConvert(),
                HealthMotivationValue);
            return sqlCommand;
        }

        /// <summary>
        /// Builds, without running, an UPDATE that overwrites every listed column of one employee
        /// from the entity. BranchCode is in the insert but not in this SET list, so an update
        /// leaves the stored branch unchanged.
        /// </summary>
        public static string GetUpdateCommand(Employee entity)
        {
            // Placeholder {0} is used twice, as the new Emp_No and in the WHERE clause. The row is
            // found by the entity's own number, and Emp_No is rewritten with the same value.
            string sql = @"	
	UPDATE Employee 
	SET 
		  Emp_No = {0}						
		, Pers_No = {1}						
		, Name = {2}						
		, Family = {3}						
		, NationalId = {4}					
		, MobileNumber = {5}				
		, Email = {6}						
		, [Address] = {7}					
		, Tel = {8}							
		, Emp_Date = {9}					
		, End_Date = {10}					
		, Birth_Date = {11}					
		, Pos_No = {12}						
		, Sec_No = {13}						
		, Grade_No = {14}					
		, Emp_Type = {15}					
		, Gender = {16}						
		, IsCut = {17}						
		, Cut_Reason = {18}					
		, HasBreakfast = {19}				
		, HasLunch = {20}					
		, HasDinner = {21}					
		, DelayTime = {22}					
		, HurryTime = {23}					
		, FloatingType = {24}				
		, MJobran = {25}					
		, RJobran = {26}					
		, DelayFloatingTime = {27}			
		, HurryFloatingTime = {28}			
		, ExitFloatingTime = {29}			
		, MaxFloatingTime = {30}			
		, MaxFloatingCount = {31}			
		, FloatingToMor = {32}				
		, MaxDayOver = {33}					
		, MaxHolidOver = {34}				
		, MinPrevOver = {35}				
		, MinBainOver = {36}				
		, MinAfterOver = {37}				
		, MinHolidOver = {38}				
		, Prev_BNOver = {39}				
		, After_BNOver = {40}				
		, Bain_BNOver = {41}				
		, Holiday_BNOver = {42}				
		, Min_Shab = {43}					
		, Ez_Type = {44}					
		, Mazad_Time = {45}					
		, Mazad_TimeR = {46}				
		, Mazad_TimeRz = {47}				
		, InformWay = {48}					
		, InformGh = {49}					
		, InformMorMam = {50}				
		, InformIO = {51}					
		, Is_Karmand = {52}					
		, Sys_Active = {53}					
		, Esteh_Save_Main = {54}			
		, Esteh_Save = {55}					
		, Is_Janbaz = {56}					
		, Janbaz_Tim = {57}					
		, Janbaz_E_T = {58}					
		, Grp_No = {59}						
		, Sabet_Ez = {60}					
		, Peldavia_Prsnt = {61}					
		, Fix_Kar = {62}					
		, Is_Uniq = {63}					
		, Karkerd3 = {64}					
		, Grp1_No = {65}					
		, Grp2_No = {66}					
		, Grp3_No = {67}					
		, Grp4_No = {68}					
		, Grp5_No = {69}					
		, Almosanna = {70}					
		, Barcode = {71}					
		, Kasr_EsthType = {72}				
		, Kasr_Esth = {73}					
		, Holiday_KasrEsth = {74}			
		, Holiday_KasrBh = {75}				
		, ServiceNumber = {76}				
		, MonthOfKhedmat = {77}				
		, HardWorkPercent = {78}			
		, UnusualTurnShiftTime = {79}		
		, HospitalProductivityId = {80}		
		, IsNaft = {81}						
		, NaftKasrKh = {82}					
		, NaftIncKh = {83}					
		, NaftKhPlace = {84}				
		, MaxHardWorkMors = {85}			
		, UserDevicePassword = {86}			
		, UserDevicePrivilage = {87}		
		, UserDeviceEnabled = {88}			
		, UserDeviceAuth = {89}				
		, UserDeviceCardId = {90}			
		, Ejbari_Mor = {91}					
		, MilkFeedingTime = {92}			
		, MilkFeedingStartDate = {93}		
		, MilkFeedingEndDate = {94}			
		, WF_SpecialKartabl = {95}			
		, FloatingState = {96}				
		, DalnoroPayroll = {97}				
		, MilkTimeEz = {98}					
		, P10 = {99}    					
		, P11 = {100}   					
	    , Modi_Date = {101}                 
	WHERE Emp_No = {0}						
";
            // There are 102 arguments, for placeholders {0} to {101}, in the same order as the SET
            // list. As in the insert, Modi_Date is filled from DateTime.Now rather than from the
            // entity.
            string sqlCommand = string.Format(sql,
                entity.Emp_No.DBConvert(),
                entity.Pers_No.DBConvert(),
                entity.Name.DBConvert(),
                entity.Family.DBConvert(),
                entity.NationalId.DBConvert(),
                entity.MobileNumber.DBConvert(),
                entity.Email.DBConvert(),
                entity.Address.DBConvert(),
                entity.Tel.DBConvert(),
                entity.Emp_Date.DBConvert(),
                entity.End_Date.DBConvert(),
                entity.Birth_Date.DBConvert(),
                entity.Pos_No.DBConvert(),
                entity.Sec_No.DBConvert(),
                entity.Grade_No.DBConvert(),
                entity.Emp_Type.DBConvert(),
                entity.Gender.DBConvert(),
                entity.IsCut.DBConvert(),
                entity.Cut_Reason.DBConvert(),
                entity.HasBreakfast.DBConvert(),
                entity.HasLunch.DBConvert(),
                entity.HasDinner.DBConvert(),
                entity.DelayTime.DBConvert(),
                entity.HurryTime.DBConvert(),
                entity.FloatingType.DBConvert(),
                entity.MJobran.DBConvert(),
                entity.RJobran.DBConvert(),
                entity.DelayFloatingTime.DBConvert(),
                entity.HurryFloatingTime.DBConvert(),
                entity.ExitFloatingTime.DBConvert(),
                entity.MaxFloatingTime.DBConvert(),
                entity.MaxFloatingCount.DBConvert(),
                entity.FloatingToMor.DBConvert(),
                entity.MaxDayOver.DBConvert(),
                entity.MaxHolidOver.DBConvert(),
                entity.MinPrevOver.DBConvert(),
                entity.MinBainOver.DBConvert(),
                entity.MinAfterOver.DBConvert(),
                entity.MinHolidOver.DBConvert(),
                entity.Prev_BNOver.DBConvert(),
                entity.After_BNOver.DBConvert(),
                entity.Bain_BNOver.DBConvert(),
                entity.Holiday_BNOver.DBConvert(),
                entity.Min_Shab.DBConvert(),
                entity.Ez_Type.DBConvert(),
                entity.Mazad_Time.DBConvert(),
                entity.Mazad_TimeR.DBConvert(),
                entity.Mazad_TimeRz.DBConvert(),
                entity.InformWay.DBConvert(),
                entity.InformGh.DBConvert(),
                entity.InformMorMam.DBConvert(),
                entity.InformIO.DBConvert(),
                entity.Is_Karmand.DBConvert(),
                entity.Sys_Active.DBConvert(),
                entity.Esteh_Save_Main.DBConvert(),
                entity.Esteh_Save.DBConvert(),
                entity.Is_Janbaz.DBConvert(),
                entity.Janbaz_Tim.DBConvert(),
                entity.Janbaz_E_T.DBConvert(),
                entity.Grp_No.DBConvert(),
                entity.Sabet_Ez.DBConvert(),
                entity.Peldavia_Prsnt.DBConvert(),
                entity.Fix_Kar.DBConvert(),
                entity.Is_Uniq.DBConvert(),
                entity.Karkerd3.DBConvert(),
                entity.Grp1_No.DBConvert(),
                entity.Grp2_No.DBConvert(),
                entity.Grp3_No.DBConvert(),
                entity.Grp4_No.DBConvert(),
                entity.Grp5_No.DBConvert(),
                entity.Almosanna.DBConvert(),
                entity.Barcode.DBConvert(),
                entity.Kasr_EsthType.DBConvert(),
                entity.Kasr_Esth.DBConvert(),
                entity.Holiday_KasrEsth.DBConvert(),
                entity.Holiday_KasrBh.DBConvert(),
                entity.ServiceNumber.DBConvert(),
                entity.MonthOfKhedmat.DBConvert(),
                entity.HardWorkPercent.DBConvert(),
                entity.UnusualTurnShiftTime.DBConvert(),
                entity.HospitalProductivityId.DBConvert(),
                entity.IsNaft.DBConvert(),
                entity.NaftKasrKh.DBConvert(),
                entity.NaftIncKh.DBConvert(),
                entity.NaftKhPlace.DBConvert(),
                entity.MaxHardWorkMors.DBConvert(),
                entity.UserDevicePassword.DBConvert(),
                entity.UserDevicePrivilage.DBConvert(),
                entity.UserDeviceEnabled.DBConvert(),
                entity.UserDeviceAuth.DBConvert(),
                entity.UserDeviceCardId.DBConvert(),
                entity.Ejbari_Mor.DBConvert(),
                entity.MilkFeedingTime.DBConvert(),
                entity.MilkFeedingStartDate.DBConvert(),
                entity.MilkFeedingEndDate.DBConvert(),
                entity.WF_SpecialKartabl.DBConvert(),
                entity.FloatingState.DBConvert(),
                entity.DalnoroPayroll.DBConvert(),
                entity.MilkTimeEz.DBConvert(),
                entity.P10.DBConvert(),
                entity.P11.DBConvert(),
                DateTime.Now.DBConvert());


            return sqlCommand;
        }

        /// <summary>
        /// Builds an UPDATE whose SET clause is the caller's strings joined with commas, inserted
        /// as they are. Each item must therefore already be a complete "Column = value" assignment
        /// in SQL form.
        /// </summary>
        public static string GetPartialUpdateCommand(List<string> updateList, int employeeNumber)
        {
            string sql =
@"UPDATE Employee SET {0} WHERE Emp_No = {1};";

            // For example, ["Tel = '1'", "Email = NULL"] and employee 5 give "UPDATE Employee SET
            // Tel = '1',Email = NULL WHERE Emp_No = " followed by DBConvert's text for 5.
            string sqlCommand = string.Format(sql, string.Join(",", updateList),
                employeeNumber.DBConvert());

            return sqlCommand;
        }

        /// <summary>
        /// Loads employees by number from the dalnoro_emp_vwEmployeeOrginalState view, with Dapper
        /// mapping each view column onto the Employee property of the same name.
        /// </summary>
        public List<Employee> SearchInDatabaseWithDapper(List<int> employeeNumbers)
        {
            // A null or empty list returns a new empty list before any connection is opened. This
            // also avoids building an IN clause with nothing in it.
            if (CollectionHelper.IsCollectionNullOrEmpty(employeeNumbers) == true)
                return new List<Employee>();

            using (var connection = (context.Database.Connection as SqlConnection).GetOpenConnection())
            {
                string selectedEmployeeNumber = string.Join(",", employeeNumbers);

                // The numbers are joined into the SQL text itself, so [4, 15] produces "... WHERE
                // vw.Emp_No IN (4,15)". Because the list holds ints, only digits and commas enter
                // the text.
                string sqlText = "SELECT * FROM dalnoro_emp_vwEmployeeOrginalState vw WHERE vw.Emp_No IN (" + selectedEmployeeNumber + ")";

                // There is no parameter object and no command type, so Dapper runs plain text.
                // ToList completes the read before the connection is disposed.
                return connection.Query<Employee>(sqlText,
                    commandTimeout: context.Database.CommandTimeout).ToList();
            }
        }

        /// <summary>
        /// Sets Sys_Active to 0 for every row flagged IsCut = 1, across the whole table, and
        /// returns Execute's count of affected rows. Rows that were already inactive are counted
        /// again.
        /// </summary>
        public int UpdateForNonHiredEmployeeWithDapper()
        {
            using (var connection = (context.Database.Connection as SqlConnection).GetOpenConnection())
            {
                string sqlText = @" UPDATE Employee SET Sys_Active = 0 WHERE IsCut = 1";

                return connection.Execute(sqlText,
                    commandTimeout: context.Database.CommandTimeout);
            }
        }

        /// <summary>
        /// Rebuilds one role holder's special kartabl links in a single batch. It returns Execute's
        /// affected-row count for the batch.
        /// </summary>
        public int UpdateSpecialKartabl(int employeeRoleId, bool isAdding)
        {
            // The batch looks up the employee number behind a WF_EmployeeRole id, then clears
            // WF_SpecialKartabl on every employee that points to that number. If no role row
            // matches, @empNo stays NULL and, under standard NULL comparison, the clearing UPDATE
            // matches no rows.
            string sql = string.Format(@"DECLARE @empNo INT
                             SELECT @empNo=wer.Emp_No 
                             FROM   WF_EmployeeRole AS wer 
                             WHERE  wer.Id = {0}
                         
                             UPDATE Employee 
                             SET WF_SpecialKartabl = NULL 
                             WHERE WF_SpecialKartabl = @empNo", employeeRoleId);
            if (isAdding)
            {
                // The assigning UPDATE is appended to the same string because @empNo exists only
                // within one batch. It runs after the clear, so adding replaces the old set of
                // linked employees with the employees WF_EmployeeByRole returns for that number
                // and 2.
                sql += Environment.NewLine + @"UPDATE Employee 
                                                   SET    WF_SpecialKartabl = @empNo 
                                                   WHERE  Emp_No IN (SELECT Emp_NO 
                                                                     FROM   dbo.WF_EmployeeByRole(@empNo,2))";
            }

            using (var connection = (context.Database.Connection as SqlConnection).GetOpenConnection())
            {
                // When isAdding is false only the clearing part runs. This removes every
                // employee's link to that role holder.
                return connection.Execute(sql,
                    commandTimeout: context.Database.CommandTimeout);
            }
        }

        #endregion

    }
}
