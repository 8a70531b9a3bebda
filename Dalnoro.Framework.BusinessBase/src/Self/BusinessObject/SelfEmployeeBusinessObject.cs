/*
 * Builds and runs raw SQL against the [dbo].[Employee] table for self-service employee settings
 * through Dapper on the primary connection. Static builders fill numbered placeholders in fixed
 * UPDATE templates with values passed through SqlServerHelper.ValueForSql and return the command
 * text without running it. The instance methods open a connection from the repository context,
 * substitute a comma-joined list of employee numbers into an IN clause, and then execute or query.
 * A static map, filled once by the type initializer, translates entity property names to Employee
 * column names so callers can assemble partial SET clauses.
 */
namespace Dalnoro.Framework.BusinessBase.Self.BusinessObject
{
    using System.Collections.Generic;
    using Dapper;
    using Data.Enums;
    using Data.Models;
    using Dto;
    using global::Dalnoro.Common;
    using global::Dalnoro.Data;
    using global::ServiceShared.EntityFrameworkBase;
    using System.Linq;

    /// <summary>
    /// Works on SelfEmployee entities keyed by int, with Emp_No as the key column in every query
    /// below.
    /// </summary>
    public class SelfEmployeeBusinessObject : BaseBusinessObject<global::Dalnoro.Data.SelfEmployee, int>
    {
        #region constants

        /// <summary>
        /// We need to map EmployeeSelfInfo's props to database fields.
        /// </summary>
        private static readonly Dictionary<string, string> EmployeeSelfInfoDBFields;

        #region query -related

        #region select

        private const string EmployeeGetAllowedCreditQuery =
                @" SELECT Term{0} FROM [dbo].[Employee] WHERE Emp_No = @EmployeeNumber";

        /// <summary>
        /// Each Term*_Allo column is aliased to the matching Term*Allowed name so that Dapper,
        /// which maps result columns to properties by name, can fill the result objects; {0} takes
        /// a comma-separated list of employee numbers.
        /// </summary>
        private const string EmployeeGetSelfRelatedDataForOrganizerQuery =
                @" SELECT   [Emp_No]								
			, [Term1_Allo]	AS Term1Allowed		
			, [Term2_Allo]	AS Term2Allowed		
			, [Term3_Allo]	AS Term3Allowed		
			, [Term4_Allo]	AS Term4Allowed		
			, [Term5_Allo]	AS Term5Allowed		
			, [Term6_Allo]	AS Term6Allowed		
			, [Term7_Allo]	AS Term7Allowed		
			, [Term8_Allo]	AS Term8Allowed		
 FROM  [dbo].[Employee]							
 WHERE Emp_No IN ({0})						";

        #endregion

        #region update

        /// <summary>
        /// Placeholders {0} to {36} are filled by position from a 37-slot array, so adding or
        /// moving a column means renumbering every later placeholder and the matching array index
        /// together.
        /// </summary>
        private const string EmployeeUpdateQuery = @"UPDATE [dbo].[Employee]					
   SET								
      [Pre_Sale] = {0}				
      ,[CreditValue] = {1}			
      ,[Term1_Allo] = {2}			
      ,[Term2_Allo] = {3}			
      ,[Term3_Allo] = {4}			
      ,[Term4_Allo] = {5}			
      ,[Term5_Allo] = {6}			
      ,[Term6_Allo] = {7}			
      ,[Term7_Allo] = {8}			
      ,[Term8_Allo] = {9}			
      ,[IsPresaleAssistant] = {10}	
      ,[PresaleAssistant] = {11}	
      ,[Io_Control] = {12}			
      ,[Payroll] = {13}				
      ,[Max_Meals] = {14}			
      ,[Frst_Meals] = {15}			
      ,[Scnd_Meals] = {16}			
      ,[Thrd_Meals] = {17}			
      ,[F_Lunch_P] = {18}			
      ,[S_Lunch_P] = {19}			
      ,[T_Lunch_P] = {20}			
      ,[FMeal_Pric] = {21}			
      ,[SMeal_Pric] = {22}			
      ,[TMeal_Pric] = {23}			
      ,[Pay_Method] = {24}			
      ,[Modi_Date] = {25}			
      ,[Is_Mehman] = {26}			
      ,[PreP] = {27}				
      ,[BaseCalory] = {28}			
      ,[LunchCalory] = {29}			
      ,[Weight] = {30}				
      ,[Height] = {31}				
      ,[MinHozoor4Meal] = {32}		
      ,[MaxDsr] = {33}		        
      ,[IfNoPresaled] = {34}		
      ,[ShiftOrder] = {35}  		
       WHERE Emp_No = {36}	     	";

        /// <summary>
        /// Writes the same columns as EmployeeUpdateQuery up to {32} but adds Name, Family, Sec_No,
        /// Sys_Active, End_Date and Emp_Date, leaves out ShiftOrder, and moves MaxDsr to {38} and
        /// IfNoPresaled to {40}, giving 42 slots with the key at {41}.
        /// </summary>
        private const string BazaryabUpdateQuery = @"UPDATE [dbo].[Employee]				    	
   SET								
      [Pre_Sale] = {0}				
      ,[CreditValue] = {1}			
      ,[Term1_Allo] = {2}		    	
      ,[Term2_Allo] = {3}		    	
      ,[Term3_Allo] = {4}		    	
      ,[Term4_Allo] = {5}		    	
      ,[Term5_Allo] = {6}		    	
      ,[Term6_Allo] = {7}		    	
      ,[Term7_Allo] = {8}		    	
      ,[Term8_Allo] = {9}		    	
      ,[IsPresaleAssistant] = {10}	
      ,[PresaleAssistant] = {11}	    
      ,[Io_Control] = {12}		    
      ,[Payroll] = {13}			    
      ,[Max_Meals] = {14}			    
      ,[Frst_Meals] = {15}		    
      ,[Scnd_Meals] = {16}		    
      ,[Thrd_Meals] = {17}		    
      ,[F_Lunch_P] = {18}			    
      ,[S_Lunch_P] = {19}			    
      ,[T_Lunch_P] = {20}			    
      ,[FMeal_Pric] = {21}			
      ,[SMeal_Pric] = {22}			
      ,[TMeal_Pric] = {23}			
      ,[Pay_Method] = {24}			
      ,[Modi_Date] = {25}			    
      ,[Is_Mehman] = {26}			    
      ,[PreP] = {27}				    
      ,[BaseCalory] = {28}			
      ,[LunchCalory] = {29}			
      ,[Weight] = {30}				
      ,[Height] = {31}				
      ,[MinHozoor4Meal] = {32}		
      ,[Name] = {33}		            
      ,[Family] = {34}		        
      ,[Sec_No] = {35}		        
      ,[Sys_Active] = {36}		    
      ,[End_Date] = {37}		        
      ,[MaxDsr] = {38}		        
      ,[Emp_Date] = {39}		        
      ,[IfNoPresaled] = {40}		    
       WHERE Emp_No = {41}			";

        /// <summary>
        /// {0} is a complete SET clause and {1} is a comma-separated list of employee numbers, so
        /// one statement applies the same assignments to every listed row.
        /// </summary>
        private const string EmployeeBulkPartialUpdateQuery = @" 		UPDATE Employee						
 		SET  {0}					
 		WHERE Emp_No IN (  {1}  );	";

        /// <summary>
        /// {0} is a comma-joined list of assignments and {1} is the employee number for the single
        /// row.
        /// </summary>
        private const string EmployeeUpdatePartialFieldQuery = "UPDATE Employee SET {0} WHERE Emp_No = {1};";

        #endregion

        #endregion

        #endregion

        #region ctor

        /// <summary>
        /// Runs once before the first use of the type, so the map is fully built before
        /// GetDatabaseFieldName can read it.
        /// </summary>
        static SelfEmployeeBusinessObject()
        {
            // Keys are entity property names and values are Employee column names, for example
            // "Presale" maps to "Pre_Sale" and "SelfPresalePassword" maps to "PreP".
            EmployeeSelfInfoDBFields = new Dictionary<string, string>();

            // Dictionary.Add throws on a repeated key, and a throw here would make the whole type
            // unusable, so each property name may appear only once in this list.
            EmployeeSelfInfoDBFields.Add("Presale", "Pre_Sale");
            EmployeeSelfInfoDBFields.Add("CreditValue", "CreditValue");
            EmployeeSelfInfoDBFields.Add("Term1Allowed", "Term1_Allo");
            EmployeeSelfInfoDBFields.Add("Term2Allowed", "Term2_Allo");
            EmployeeSelfInfoDBFields.Add("Term3Allowed", "Term3_Allo");
            EmployeeSelfInfoDBFields.Add("Term4Allowed", "Term4_Allo");
            EmployeeSelfInfoDBFields.Add("Term5Allowed", "Term5_Allo");
            EmployeeSelfInfoDBFields.Add("Term6Allowed", "Term6_Allo");
            EmployeeSelfInfoDBFields.Add("Term7Allowed", "Term7_Allo");
            EmployeeSelfInfoDBFields.Add("Term8Allowed", "Term8_Allo");
            EmployeeSelfInfoDBFields.Add("IsPresaleAssistant", "IsPresaleAssistant");
            EmployeeSelfInfoDBFields.Add("PresaleAssistant", "PresaleAssistant");
            EmployeeSelfInfoDBFields.Add("IoControl", "Io_Control");
            EmployeeSelfInfoDBFields.Add("Payroll", "Payroll");
            EmployeeSelfInfoDBFields.Add("MaxMeals", "Max_Meals");
            EmployeeSelfInfoDBFields.Add("FirstMeals", "Frst_Meals");
            EmployeeSelfInfoDBFields.Add("SecondMeals", "Scnd_Meals");
            EmployeeSelfInfoDBFields.Add("ThirdMeals", "Thrd_Meals");
            EmployeeSelfInfoDBFields.Add("FirstLunchPrice", "F_Lunch_P");
            EmployeeSelfInfoDBFields.Add("SecondLunchPrice", "S_Lunch_P");
            EmployeeSelfInfoDBFields.Add("ThirdLunchPrice", "T_Lunch_P");
            EmployeeSelfInfoDBFields.Add("FirstMealPrice", "FMeal_Pric");
            EmployeeSelfInfoDBFields.Add("SecondMealPrice", "SMeal_Pric");
            EmployeeSelfInfoDBFields.Add("ThirdMealPrice", "TMeal_Pric");
            EmployeeSelfInfoDBFields.Add("PayMethod", "Pay_Method");
            // Address, Tel and UserDeviceCardId can be looked up here even though neither full
            // UPDATE template writes them, which leaves partial updates as the way to build
            // assignments for these columns.
            EmployeeSelfInfoDBFields.Add("Address", "Address");
            EmployeeSelfInfoDBFields.Add("Tel", "Tel");
            EmployeeSelfInfoDBFields.Add("SelfPresalePassword", "PreP");
            EmployeeSelfInfoDBFields.Add("BaseCalory", "BaseCalory");
            EmployeeSelfInfoDBFields.Add("LunchCalory", "LunchCalory");
            EmployeeSelfInfoDBFields.Add("Weight", "Weight");
            EmployeeSelfInfoDBFields.Add("Height", "Height");
            EmployeeSelfInfoDBFields.Add("IsMehman", "Is_Mehman");
            EmployeeSelfInfoDBFields.Add("LastModifyDate", "Modi_Date");
            EmployeeSelfInfoDBFields.Add("MinHozoor4Meal", "MinHozoor4Meal");
            EmployeeSelfInfoDBFields.Add("MaxDsr", "MaxDsr");
            EmployeeSelfInfoDBFields.Add("UserDeviceCardId", "UserDeviceCardId");
        }

        public SelfEmployeeBusinessObject(System.Data.Entity.DbContext context) : base(context) { }

        #endregion

        #region Properties

        /// <summary>
        /// Names the key column the base class uses, and it matches the Emp_No filter in every
        /// query in this class.
        /// </summary>
        protected override string IdentifierColumnName => "Emp_No";

        #endregion

        #region Public methods
        
        #region Update commands

        /// <summary>
        /// Returns SQL text and executes nothing, so the caller decides when and on which
        /// connection the command runs.
        /// </summary>
        public static string GetUpdateCommandForEmployeeSelfInfo(global::Dalnoro.Data.SelfEmployee entity)
        {
            var updateQuery = EmployeeUpdateQuery;

            // The array size must equal the highest placeholder number plus one, here 37 for {0}
            // through {36}.
            var parameters = new object[37];

            // Each index must line up with the column position in EmployeeUpdateQuery; for example
            // slot 25 feeds Modi_Date from LastModifyDate, and slot 27 feeds PreP from
            // SelfPresalePassword.
            parameters[0] = SqlServerHelper.ValueForSql(entity.Presale);
            parameters[1] = SqlServerHelper.ValueForSql(entity.CreditValue);
            parameters[2] = SqlServerHelper.ValueForSql(entity.Term1Allowed);
            parameters[3] = SqlServerHelper.ValueForSql(entity.Term2Allowed);
            parameters[4] = SqlServerHelper.ValueForSql(entity.Term3Allowed);
            parameters[5] = SqlServerHelper.ValueForSql(entity.Term4Allowed);
            parameters[6] = SqlServerHelper.ValueForSql(entity.Term5Allowed);
            parameters[7] = SqlServerHelper.ValueForSql(entity.Term6Allowed);
            parameters[8] = SqlServerHelper.ValueForSql(entity.Term7Allowed);
            parameters[9] = SqlServerHelper.ValueForSql(entity.Term8Allowed);
            parameters[10] = SqlServerHelper.ValueForSql(entity.IsPresaleAssistant);
            parameters[11] = SqlServerHelper.ValueForSql(entity.PresaleAssistant);
            parameters[12] = SqlServerHelper.ValueForSql(entity.IoControl);
            parameters[13] = SqlServerHelper.ValueForSql(entity.Payroll);
            parameters[14] = SqlServerHelper.ValueForSql(entity.MaxMeals);
            parameters[15] = SqlServerHelper.ValueForSql(entity.FirstMeals);
            parameters[16] = SqlServerHelper.ValueForSql(entity.SecondMeals);
            parameters[17] = SqlServerHelper.ValueForSql(entity.ThirdMeals);
            parameters[18] = SqlServerHelper.ValueForSql(entity.FirstLunchPrice);
            parameters[19] = SqlServerHelper.ValueForSql(entity.SecondLunchPrice);
            parameters[20] = SqlServerHelper.ValueForSql(entity.ThirdLunchPrice);
            parameters[21] = SqlServerHelper.ValueForSql(entity.FirstMealPrice);
            parameters[22] = SqlServerHelper.ValueForSql(entity.SecondMealPrice);
            parameters[23] = SqlServerHelper.ValueForSql(entity.ThirdMealPrice);
            parameters[24] = SqlServerHelper.ValueForSql(entity.PayMethod);
            parameters[25] = SqlServerHelper.ValueForSql(entity.LastModifyDate);
            parameters[26] = SqlServerHelper.ValueForSql(entity.IsMehman);
            parameters[27] = SqlServerHelper.ValueForSql(entity.SelfPresalePassword);
            parameters[28] = SqlServerHelper.ValueForSql(entity.BaseCalory);
            parameters[29] = SqlServerHelper.ValueForSql(entity.LunchCalory);
            parameters[30] = SqlServerHelper.ValueForSql(entity.Weight);
            parameters[31] = SqlServerHelper.ValueForSql(entity.Height);
            parameters[32] = SqlServerHelper.ValueForSql(entity.MinHozoor4Meal);
            parameters[33] = SqlServerHelper.ValueForSql(entity.MaxDsr);
            parameters[34] = SqlServerHelper.ValueForSql(entity.IfNoPresaled);
            parameters[35] = SqlServerHelper.ValueForSql(entity.ShiftOrder);
            // The employee number goes last because it fills the WHERE Emp_No = {36} filter rather
            // than a SET column.
            parameters[36] = SqlServerHelper.ValueForSql(entity.EmployeeNumber);

            // FormatEx fills the template from the array, so every value lands in the SQL text in
            // the form ValueForSql produced.
            return updateQuery.FormatEx(parameters);
        }

        /// <summary>
        /// Uses BazaryabUpdateQuery, so unlike the self-info builder it also writes name, family,
        /// security number, active flag, end date and employment date, but not ShiftOrder.
        /// </summary>
        public static string GetUpdateCommandForMehmanCards(global::Dalnoro.Data.SelfEmployee entity)
        {
            var updateQuery = BazaryabUpdateQuery;

            // There are 42 slots for placeholders {0} through {41}, which is five more than the
            // self-info command.
            var parameters = new object[42];

            parameters[0] = SqlServerHelper.ValueForSql(entity.Presale);
            parameters[1] = SqlServerHelper.ValueForSql(entity.CreditValue);
            parameters[2] = SqlServerHelper.ValueForSql(entity.Term1Allowed);
            parameters[3] = SqlServerHelper.ValueForSql(entity.Term2Allowed);
            parameters[4] = SqlServerHelper.ValueForSql(entity.Term3Allowed);
            parameters[5] = SqlServerHelper.ValueForSql(entity.Term4Allowed);
            parameters[6] = SqlServerHelper.ValueForSql(entity.Term5Allowed);
            parameters[7] = SqlServerHelper.ValueForSql(entity.Term6Allowed);
            parameters[8] = SqlServerHelper.ValueForSql(entity.Term7Allowed);
            parameters[9] = SqlServerHelper.ValueForSql(entity.Term8Allowed);
            parameters[10] = SqlServerHelper.ValueForSql(entity.IsPresaleAssistant);
            parameters[11] = SqlServerHelper.ValueForSql(entity.PresaleAssistant);
            parameters[12] = SqlServerHelper.ValueForSql(entity.IoControl);
            parameters[13] = SqlServerHelper.ValueForSql(entity.Payroll);
            parameters[14] = SqlServerHelper.ValueForSql(entity.MaxMeals);
            parameters[15] = SqlServerHelper.ValueForSql(entity.FirstMeals);
            parameters[16] = SqlServerHelper.ValueForSql(entity.SecondMeals);
            parameters[17] = SqlServerHelper.ValueForSql(entity.ThirdMeals);
            parameters[18] = SqlServerHelper.ValueForSql(entity.FirstLunchPrice);
            parameters[19] = SqlServerHelper.ValueForSql(entity.SecondLunchPrice);
            parameters[20] = SqlServerHelper.ValueForSql(entity.ThirdLunchPrice);
            parameters[21] = SqlServerHelper.ValueForSql(entity.FirstMealPrice);
            parameters[22] = SqlServerHelper.ValueForSql(entity.SecondMealPrice);
            parameters[23] = SqlServerHelper.ValueForSql(entity.ThirdMealPrice);
            parameters[24] = SqlServerHelper.ValueForSql(entity.PayMethod);
            parameters[25] = SqlServerHelper.ValueForSql(entity.LastModifyDate);
            parameters[26] = SqlServerHelper.ValueForSql(entity.IsMehman);
            parameters[27] = SqlServerHelper.ValueForSql(entity.SelfPresalePassword);
            parameters[28] = SqlServerHelper.ValueForSql(entity.BaseCalory);
            parameters[29] = SqlServerHelper.ValueForSql(entity.LunchCalory);
            parameters[30] = SqlServerHelper.ValueForSql(entity.Weight);
            parameters[31] = SqlServerHelper.ValueForSql(entity.Height);
            parameters[32] = SqlServerHelper.ValueForSql(entity.MinHozoor4Meal);
            // From here the order diverges from the self-info builder: slots 33 to 37 carry
            // identity and status fields, and MaxDsr moves to slot 38 to match {38} in the
            // template.
            parameters[33] = SqlServerHelper.ValueForSql(entity.Name);
            parameters[34] = SqlServerHelper.ValueForSql(entity.Family);
            parameters[35] = SqlServerHelper.ValueForSql(entity.SecurityNumber);
            parameters[36] = SqlServerHelper.ValueForSql(entity.SystemActive);
            parameters[37] = SqlServerHelper.ValueForSql(entity.ExpireDate);
            parameters[38] = SqlServerHelper.ValueForSql(entity.MaxDsr);
            parameters[39] = SqlServerHelper.ValueForSql(entity.EmploymentDate);
            parameters[40] = SqlServerHelper.ValueForSql(entity.IfNoPresaled);
            // Slot 41 is the WHERE key and must stay the last index.
            parameters[41] = SqlServerHelper.ValueForSql(entity.EmployeeNumber);

            return updateQuery.FormatEx(parameters);
        }

        /// <summary>
        /// Translates an entity property name to its Employee column, for example "Term3Allowed"
        /// gives "Term3_Allo".
        /// </summary>
        public static string GetDatabaseFieldName(string entityFieldName)
        {
            // An unknown name returns an empty string instead of throwing, so callers must check
            // for an empty result before putting it into a SET clause; a null name still throws
            // from ContainsKey.
            return EmployeeSelfInfoDBFields.ContainsKey(entityFieldName) ? EmployeeSelfInfoDBFields[entityFieldName] : string.Empty;
        }

        /// <summary>
        ///  Executes a SQL query against the primary db.
        /// </summary>
        /// <param name="updateableField"></param>
        /// <param name="employeeNumbers"></param>
        public void EmployeeBulkUpdate(string updateableField, List<int> employeeNumbers)
        {
            // nothing to be updated?
            if (employeeNumbers.IsCollectionNullOrEmpty())
            {
                // Returning here means no connection is opened and no "IN ( )" statement is sent,
                // which SQL Server would reject as a syntax error.
                return;
            }

            // Disposing the connection at the end of the block releases it whether or not Execute
            // throws.
            using (var connection = DatabaseConnectionManager.GetPrimaryConnection(GetContextAsRepositoryContext()))
            {
                var parameters = new object[2];
                // The field text goes into the SET clause verbatim, so it must already be a
                // complete assignment list such as "Pre_Sale = 1".
                parameters[0] = updateableField;
                // For employee numbers [5, 7] with the field "Pre_Sale = 1", this gives "UPDATE
                // Employee SET Pre_Sale = 1 WHERE Emp_No IN ( 5,7 );" apart from whitespace.
                parameters[1] = string.Join(",", employeeNumbers);

                var bulkUpdateQuery = EmployeeBulkPartialUpdateQuery.FormatEx(parameters);

                // Dapper opens the connection if it is closed; the affected-row count it returns
                // is discarded, so the caller cannot tell how many rows matched.
                connection.Execute(bulkUpdateQuery, commandType: System.Data.CommandType.Text);
            }
        }

        /// <summary>
        /// Each entry in the update list should be a "column = value" fragment, whose column name
        /// GetDatabaseFieldName can supply; the entries are joined with commas and nothing else.
        /// </summary>
        public static string GetPartialUpdateCommand(List<string> updateList, int employeeNumber)
        {
            // For example, the entries ["Weight = 70", "Height = 180"] give "UPDATE Employee SET
            // Weight = 70,Height = 180 WHERE Emp_No = " followed by the ValueForSql form of the
            // employee number, then ";". An empty list leaves the SET clause blank, and SQL Server
            // rejects the statement.
            return EmployeeUpdatePartialFieldQuery.FormatEx(string.Join(",", updateList), SqlServerHelper.ValueForSql(employeeNumber));
        }

        #endregion

        #region Reading commands

        /// <summary>
        /// Fetches the eight term-allowed flags and Emp_No for many employees in one round trip
        /// instead of one query per employee.
        /// </summary>
        public List<SelfDataOrganizerEmployeeSelfRelatedInfo> EmployeeGetSelfRelatedDataForOrganizer(List<int> employeeNumbers)
        {
            if (employeeNumbers.IsCollectionNullOrEmpty())
            {
                // An empty result is returned without touching the database, so callers always get
                // a list and never null; this also avoids sending an empty IN list.
                return new List<SelfDataOrganizerEmployeeSelfRelatedInfo>();
            }

            // For the numbers [1, 2, 3] this produces "1, 2, 3", which fills the IN ({0})
            // placeholder.
            var employeeNumbersString = string.Join(", ", employeeNumbers);

            using (var connection = DatabaseConnectionManager.GetPrimaryConnection(GetContextAsRepositoryContext()))
            {
                var query = EmployeeGetSelfRelatedDataForOrganizerQuery.FormatEx(employeeNumbersString);

                // Dapper buffers rows by default, so all results are read before the connection is
                // disposed at the end of the using block.
                var result = connection.Query<SelfDataOrganizerEmployeeSelfRelatedInfo>(query, commandType: System.Data.CommandType.Text);

                // Rows come back in whatever order the server returns them, not in input order,
                // and numbers with no matching Employee row are simply absent from the list.
                return result.ToList();
            }
        }
        #endregion

        #endregion
    }
}
