/*
 * Reads and writes Handwork rows, which this code identifies by the Emp_No, Year and Month columns
 * together. The class hooks into BaseBusinessObject through an identifier column name and a
 * pre-delete null check. It also adds two reads that go through Dapper on a new SqlConnection,
 * built from the context's connection string and using the context's command timeout: GetById
 * hands packed keys to a stored procedure, and SearchInDatabaseWithDapper formats a SELECT. Two
 * static builders, GetInsertCommand and GetUpdateCommand, fill the numbered placeholders of
 * constant SQL templates with converted entity values and return the text without running it. Each
 * template and its builder's parameter array must stay aligned index by index.
 */
using ServiceShared.EntityFrameworkBase;
using System;
using System.Collections.Generic;
using System.Linq;
using Dapper;
using Dalnoro.Data;
using Dalnoro.Common;
using Dalnoro.Framework.BusinessBase.Dalnoro.Dto;

namespace Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject
{
    /// <summary>
    /// Business object for the Handwork entity with an int key type argument; the constructor only
    /// forwards the DalnoroEntities context to the base class, whose Context property supplies the
    /// connection string and command timeout used by both Dapper reads below.
    /// </summary>
    public class HandworkBusinessObject : BaseBusinessObject<Handwork, int>
    {
        #region [  Constructors  ]

        /// <summary>
        /// Initializes a new instance of the <see cref="HandworkBusinessObject" /> class.
        /// </summary>
        /// <param name="context">The context.</param>
        public HandworkBusinessObject(DalnoroEntities context) : base(context)
        { }

        #endregion [ Constructors ]

        /// <summary>
        /// نام ستونی که به عنوان شاخص در جدول در نظر گرفته شده</summary>
        protected override string IdentifierColumnName
        {
            // The base class reads this column name when it needs the table's identifier; the
            // value is a fixed literal and must match a real column of the Handwork table.
            get
            {
                // This literal is tied to the schema, so renaming the Id column means changing it
                // here as well.
                return "Id";
            }
        }

        /// <summary>
        /// Hook the base class calls before removing or deleting an entity; its only job is to
        /// reject a null entity before any removal work starts.
        /// </summary>
        protected override void BeforeRemoveOrDelete(Handwork entity)
        {
            // A null entity throws ArgumentNullException, and its message is the name of the
            // OperationResultStatus member, produced by ToString, so callers can compare the
            // message with that status name.
            if (entity == null)
                throw new ArgumentNullException(global::Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus.InvalidInputParamMissingTypeInformation.ToString());
        }

        #region SearchById

        /// <summary>
        /// جست و جوی کارکرد بر اساس شماره کارکنان همچنین سال و ماه</summary>
        /// <remarks>
        /// اگر برای جست و جو شماره کارکنان داده نشده تمام کارکرد های آن ماه برگردانده می شوند</remarks>
        /// <param name="handWorksForSearch">فهرستی از شماره کارکنان و سال و ماه برای جست و جو</param>
        /// <returns>فهرستی از کارکرد های موجود در آن ماه</returns>
        public List<HandworkSelectByKeyResult> GetById(List<Handwork> handWorksForSearch)
        {
            // A null or empty search list returns a new empty list at once, so no connection is
            // opened and the stored procedure never receives an empty Keys string.
            if (CollectionHelper.IsCollectionNullOrEmpty(handWorksForSearch))
                return new List<HandworkSelectByKeyResult>();
            // The same separator is used to join the keys and is also sent to the procedure as
            // SeparatorString, so both sides split on the same character; changing it in one place
            // only would break key parsing.
            var splitString = ",";
            // Each record becomes "Emp_No%Year%Month" and the records are joined with commas; for
            // example, employees 7 and 8 with Year 10 and Month 3 give "7%10%3,8%10%3". The '%'
            // between the fields of one key is fixed here and is not passed as a parameter.
            var joinKeys = string.Join(splitString, handWorksForSearch.Select(v => $"{v.Emp_No}%{v.Year}%{v.Month}").ToArray());

            // A separate SqlConnection is opened from the context's connection string, so this
            // query runs outside the context's own connection and its change tracking. The using
            // block disposes the connection once the results have been collected.
            using (var connection = new System.Data.SqlClient.SqlConnection(Context.Database.Connection.ConnectionString))
            {
                // The anonymous object's property names become the stored procedure's parameter
                // names, so they must match the names dalnoro_hw_SelectByKey expects.
                var parameter = new { Keys = joinKeys, SeparatorString = splitString };
                // Dapper maps each result column onto a HandworkSelectByKeyResult property with
                // the same name, and ToList collects every row before the connection is disposed.
                // The context's CommandTimeout is reused so this call follows the same limit as
                // the rest of the context.
                return connection.Query<HandworkSelectByKeyResult>("dalnoro_hw_SelectByKey", parameter, commandType: System.Data.CommandType.StoredProcedure, commandTimeout: Context.Database.CommandTimeout).ToList();
            }
        }

        /// <summary>
        /// دریافت کارکرد ها بر اساس شماره کارکنان و سال و ماه با استفاده از داپر
        /// </summary>
        /// <param name="employeeNumbers">شماره کازکنان</param>
        /// <param name="yearPersian">سال شمسی</param>
        /// <param name="monthPersian">ماه شمسی</param>
        public List<Handwork> SearchInDatabaseWithDapper(List<int> employeeNumbers, int yearPersian, int monthPersian)
        {
            // An empty list of employee numbers matches no record, so no query is run.
            if (employeeNumbers != null && employeeNumbers.Count == 0)
                return new List<Handwork>();
            // Like GetById, this opens its own SqlConnection from the context's connection string,
            // so the rows come back as plain Handwork objects that the context does not track.
            using (var connection = new System.Data.SqlClient.SqlConnection(Context.Database.Connection.ConnectionString))
            {
                // The employee numbers are joined with commas to form the contents of the IN list;
                // for example, [101, 205] becomes "101,205".
                var empNumString = string.Join(",", employeeNumbers);

                // The numbers, year and month are placed straight into the SQL text by
                // String.Format, so the command is sent with no parameters. With the list above,
                // the filter reads "h.[Emp_No] IN (101,205)" followed by the year and month
                // comparisons. SELECT * means every column of the table is returned for mapping.
                var sql = String.Format("SELECT * FROM [Handwork] h WHERE h.[Emp_No] IN ({0}) AND h.[Year] = {1} AND h.[Month] = {2}",
                                            empNumString, yearPersian, monthPersian);
                // Dapper maps each column onto the Handwork property of the same name, so the
                // column names of the Handwork table and the entity must match for the values to
                // be filled.
                return connection.Query<Handwork>(sql, commandType: System.Data.CommandType.Text, commandTimeout: Context.Database.CommandTimeout).ToList();
            }
        }
        #endregion

        #region Insert and Update

        /// <summary>
        /// INSERT template with 54 columns and positional placeholders {0} to {53}, in the same
        /// order as the column list. Each value line ends with a "--" SQL comment, which is why the
        /// commas sit at the start of the next line: a trailing comma would fall inside that
        /// comment. Literal braces added to this text would have to be doubled, because
        /// String.Format reads single braces as placeholders.
        /// </summary>
        private const string _insertHandwork = @"    INSERT INTO [Handwork]									
           (										
            [Emp_No]								
           , [Year]								
           , [Month]								
           , [UserId]								
           , [ApplicationId]						
           , [LastModifyDate]						
           , [Nakhles]							
           , [Adi]								
           , [Abs_Days]							
           , [R_Bim]								
           , [R_Bh]								
           , [R_Esth]								
           , [R_Mam1]								
           , [R_Mam2]								
           , [R_Mam3]								
           , [R_Mam4]								
           , [R_Mam5]								
           , [R_Mam6]								
           , [Kasr_Abs]							
           , [Kasr_Bh]							
           , [Kasr_Bim]							
           , [Kasr_Esth]							
           , [S_Abs]								
           , [S_Bh]								
           , [S_Esth]								
           , [Peldavia_Prsnt]							
           , [Nowbat]								
           , [Shabkari]							
           , [Ezafe1]								
           , [Holiday_W]							
           , [Ez_Janbaz]							
           , [Breakfast]							
           , [Lunch]								
           , [Dinner]								
           , [Service]							
           , [Timer1]								
           , [Timer2]								
           , [Timer3]								
           , [Timer4]								
           , [Timer5]								
           , [Timer6]								
           , [Timer7]								
           , [Timer8]								
           , [Timer9]								
           , [Counter1]							
           , [Counter2]							
           , [Counter3]							
           , [Counter4]							
           , [Counter5]							
           , [Counter6]							
           , [Counter7]							
           , [Counter8]							
           , [Counter9]							
           , [BranchCode]							
			)										
     VALUES										
           (										
            {0}	-- <Emp_No, int,>				
           , {1} -- <Year, int,>                  
           , {2} -- <Month, int,>                 
           , {3} -- <UserId, uniqueidentifier,>   
           , {4} -- <ApplicationId, int,>         
           , {5} -- <LastModifyDate, datetime,>   
           , {6} -- <Nakhles, int,>               
           , {7} -- <Adi, int,>                   
           , {8} -- <Abs_Days, int,>              
           , {9} -- <R_Bim, int,>                 
           , {10} -- <R_Bh, int,>                 
           , {11} -- <R_Esth, int,>               
           , {12} -- <R_Mam1, int,>               
           , {13} -- <R_Mam2, int,>               
           , {14} -- <R_Mam3, int,>               
           , {15} -- <R_Mam4, int,>               
           , {16} -- <R_Mam5, int,>               
           , {17} -- <R_Mam6, int,>               
           , {18} -- <Kasr_Abs, int,>             
           , {19} -- <Kasr_Bh, int,>              
           , {20} -- <Kasr_Bim, int,>             
           , {21} -- <Kasr_Esth, int,>            
           , {22} -- <S_Abs, int,>                
           , {23} -- <S_Bh, int,>                 
           , {24} -- <S_Esth, int,>               
           , {25} -- <Peldavia_Prsnt, float,>         
           , {26} -- <Nowbat, int,>               
           , {27} -- <Shabkari, int,>             
           , {28} -- <Ezafe1, int,>               
           , {29} -- <Holiday_W, int,>            
           , {30} -- <Ez_Janbaz, int,>            
           , {31} -- <Breakfast, int,>            
           , {32} -- <Lunch, int,>                
           , {33} -- <Dinner, int,>               
           , {34} -- <Service, int,>              
           , {35} -- <Timer1, int,>               
           , {36} -- <Timer2, int,>               
           , {37} -- <Timer3, int,>               
           , {38} -- <Timer4, int,>               
           , {39} -- <Timer5, int,>               
           , {40} -- <Timer6, int,>               
           , {41} -- <Timer7, int,>               
           , {42} -- <Timer8, int,>               
           , {43} -- <Timer9, int,>               
           , {44} -- <Counter1, int,>             
           , {45} -- <Counter2, int,>             
           , {46} -- <Counter3, int,>             
           , {47} -- <Counter4, int,>             
           , {48} -- <Counter5, int,>             
           , {49} -- <Counter6, int,>             
           , {50} -- <Counter7, int,>             
           , {51} -- <Counter8, int,>             
           , {52} -- <Counter9, int,>             
           , {53} -- <BranchCode, int,>             
			)										";

        /// <summary>
        /// Gets the insert command.
        /// </summary>
        /// <param name="entity">The entity.</param>
        /// <returns>System.String.</returns>
        public static string GetInsertCommand(Handwork entity)
        {
            // Begins with the shared constant template; String.Format returns a new string, so the
            // constant itself is never changed.
            string command = _insertHandwork;
            // The array needs exactly 54 slots because the highest placeholder is {53}; with fewer
            // slots, String.Format throws a FormatException.
            object[] commandParameters = new object[54];
            // Every slot is filled through ValueConverter.ConvertValueToCommandValue, and its
            // result is written into the SQL text as it is. Index N must hold the value for the
            // Nth column in the template's column list.
            commandParameters[0] = ValueConverter.ConvertValueToCommandValue(entity.Emp_No);
            commandParameters[1] = ValueConverter.ConvertValueToCommandValue(entity.Year);
            commandParameters[2] = ValueConverter.ConvertValueToCommandValue(entity.Month);
            // Slot 3 holds UserId, which the template notes as a uniqueidentifier column, and it
            // goes through the same converter as the integer fields.
            commandParameters[3] = ValueConverter.ConvertValueToCommandValue(entity.UserId);
            commandParameters[4] = ValueConverter.ConvertValueToCommandValue(entity.ApplicationId);
            // Slot 5 holds LastModifyDate, which the template notes as a datetime column; it is
            // taken from the entity as it is and is not set here.
            commandParameters[5] = ValueConverter.ConvertValueToCommandValue(entity.LastModifyDate);
            commandParameters[6] = ValueConverter.ConvertValueToCommandValue(entity.Nakhles);
            commandParameters[7] = ValueConverter.ConvertValueToCommandValue(entity.Adi);
            commandParameters[8] = ValueConverter.ConvertValueToCommandValue(entity.Abs_Days);
            commandParameters[9] = ValueConverter.ConvertValueToCommandValue(entity.R_Bim);
            commandParameters[10] = ValueConverter.ConvertValueToCommandValue(entity.R_Bh);
            commandParameters[11] = ValueConverter.ConvertValueToCommandValue(entity.R_Esth);
            commandParameters[12] = ValueConverter.ConvertValueToCommandValue(entity.R_Mam1);
            commandParameters[13] = ValueConverter.ConvertValueToCommandValue(entity.R_Mam2);
            commandParameters[14] = ValueConverter.ConvertValueToCommandValue(entity.R_Mam3);
            commandParameters[15] = ValueConverter.ConvertValueToCommandValue(entity.R_Mam4);
            commandParameters[16] = ValueConverter.ConvertValueToCommandValue(entity.R_Mam5);
            commandParameters[17] = ValueConverter.ConvertValueToCommandValue(entity.R_Mam6);
            commandParameters[18] = ValueConverter.ConvertValueToCommandValue(entity.Kasr_Abs);
            commandParameters[19] = ValueConverter.ConvertValueToCommandValue(entity.Kasr_Bh);
            commandParameters[20] = ValueConverter.ConvertValueToCommandValue(entity.Kasr_Bim);
            commandParameters[21] = ValueConverter.ConvertValueToCommandValue(entity.Kasr_Esth);
            commandParameters[22] = ValueConverter.ConvertValueToCommandValue(entity.S_Abs);
            commandParameters[23] = ValueConverter.ConvertValueToCommandValue(entity.S_Bh);
            commandParameters[24] = ValueConverter.ConvertValueToCommandValue(entity.S_Esth);
            // Slot 25 holds Peldavia_Prsnt, the only field that the template notes as a float
            // rather than an int.
            commandParameters[25] = ValueConverter.ConvertValueToCommandValue(entity.Peldavia_Prsnt);
            commandParameters[26] = ValueConverter.ConvertValueToCommandValue(entity.Nowbat);
            commandParameters[27] = ValueConverter.ConvertValueToCommandValue(entity.Shabkari);
            commandParameters[28] = ValueConverter.ConvertValueToCommandValue(entity.Ezafe1);
            commandParameters[29] = ValueConverter.ConvertValueToCommandValue(entity.Holiday_W);
            commandParameters[30] = ValueConverter.ConvertValueToCommandValue(entity.Ez_Janbaz);
            commandParameters[31] = ValueConverter.ConvertValueToCommandValue(entity.Breakfast);
            commandParameters[32] = ValueConverter.ConvertValueToCommandValue(entity.Lunch);
            commandParameters[33] = ValueConverter.ConvertValueToCommandValue(entity.Dinner);
            commandParameters[34] = ValueConverter.ConvertValueToCommandValue(entity.Service);
            commandParameters[35] = ValueConverter.ConvertValueToCommandValue(entity.Timer1);
            commandParameters[36] = ValueConverter.ConvertValueToCommandValue(entity.Timer2);
            commandParameters[37] = ValueConverter.ConvertValueToCommandValue(entity.Timer3);
            commandParameters[38] = ValueConverter.ConvertValueToCommandValue(entity.Timer4);
            commandParameters[39] = ValueConverter.ConvertValueToCommandValue(entity.Timer5);
            commandParameters[40] = ValueConverter.ConvertValueToCommandValue(entity.Timer6);
            commandParameters[41] = ValueConverter.ConvertValueToCommandValue(entity.Timer7);
            commandParameters[42] = ValueConverter.ConvertValueToCommandValue(entity.Timer8);
            commandParameters[43] = ValueConverter.ConvertValueToCommandValue(entity.Timer9);
            commandParameters[44] = ValueConverter.ConvertValueToCommandValue(entity.Counter1);
            commandParameters[45] = ValueConverter.ConvertValueToCommandValue(entity.Counter2);
            commandParameters[46] = ValueConverter.ConvertValueToCommandValue(entity.Counter3);
            commandParameters[47] = ValueConverter.ConvertValueToCommandValue(entity.Counter4);
            commandParameters[48] = ValueConverter.ConvertValueToCommandValue(entity.Counter5);
            commandParameters[49] = ValueConverter.ConvertValueToCommandValue(entity.Counter6);
            commandParameters[50] = ValueConverter.ConvertValueToCommandValue(entity.Counter7);
            commandParameters[51] = ValueConverter.ConvertValueToCommandValue(entity.Counter8);
            commandParameters[52] = ValueConverter.ConvertValueToCommandValue(entity.Counter9);
            // BranchCode fills the last slot, 53, and matches the final column of the insert list.
            commandParameters[53] = ValueConverter.ConvertValueToCommandValue(entity.BranchCode);
            // Returns the finished INSERT text; running it is left to the caller.
            return String.Format(command, commandParameters);
        }

        /// <summary>
        /// UPDATE template that reuses {0}, {1} and {2} in both the SET list and the WHERE clause.
        /// For an entity with Emp_No 7, Year 10 and Month 3, the statement targets that row and
        /// writes 7, 10 and 3 back into it, so the key columns always keep their values. The
        /// highest placeholder is {52}, and BranchCode does not appear, so this statement leaves
        /// BranchCode unchanged.
        /// </summary>
        private const string _updateHandwork = @"		UPDATE [Handwork]						
			   SET [Emp_No] =			{0} 	
				  ,[Year] =				{1} 	
				  ,[Month] = 			{2} 	
				  ,[UserId] = 			{3} 	
				  ,[ApplicationId] = 	{4} 	
				  ,[LastModifyDate] = 	{5} 	
				  ,[Nakhles] =			{6} 	
				  ,[Adi] =				{7} 	
				  ,[Abs_Days] = 		{8} 	
				  ,[R_Bim] =			{9} 	
				  ,[R_Bh] =				{10}	
				  ,[R_Esth] = 			{11}	
				  ,[R_Mam1] = 			{12}	
				  ,[R_Mam2] = 			{13}	
				  ,[R_Mam3] = 			{14}	
				  ,[R_Mam4] = 			{15}	
				  ,[R_Mam5] = 			{16}	
				  ,[R_Mam6] = 			{17}	
				  ,[Kasr_Abs] =			{18}	
				  ,[Kasr_Bh] = 			{19}	
				  ,[Kasr_Bim] =			{20}	
				  ,[Kasr_Esth] = 		{21}	
				  ,[S_Abs] = 			{22}	
				  ,[S_Bh] = 			{23}	
				  ,[S_Esth] = 			{24}	
				  ,[Peldavia_Prsnt] = 		{25}	
				  ,[Nowbat] = 			{26}	
				  ,[Shabkari] = 		{27}	
				  ,[Ezafe1] = 			{28}	
				  ,[Holiday_W] = 		{29}	
				  ,[Ez_Janbaz] = 		{30}	
				  ,[Breakfast] = 		{31}	
				  ,[Lunch] = 			{32}	
				  ,[Dinner] = 			{33}	
				  ,[Service] = 			{34}	
				  ,[Timer1] = 			{35}	
				  ,[Timer2] = 			{36}	
				  ,[Timer3] = 			{37}	
				  ,[Timer4] = 			{38}	
				  ,[Timer5] = 			{39}	
				  ,[Timer6] = 			{40}	
				  ,[Timer7] = 			{41}	
				  ,[Timer8] = 			{42}	
				  ,[Timer9] = 			{43}	
				  ,[Counter1] = 		{44}	
				  ,[Counter2] = 		{45}	
				  ,[Counter3] = 		{46}	
				  ,[Counter4] = 		{47}	
				  ,[Counter5] = 		{48}	
				  ,[Counter6] = 		{49}	
				  ,[Counter7] = 		{50}	
				  ,[Counter8] = 		{51}	
				  ,[Counter9] = 		{52}	
		WHERE		[Emp_No] =			{0}		
				AND	[Year] =			{1} 	
				AND	[Month] = 			{2} 	";

        /// <summary>
        /// Builds the UPDATE text for one entity in the same way GetInsertCommand builds the
        /// INSERT: each property is converted and placed by index into the template.
        /// </summary>
        public static string GetUpdateCommand(Handwork entity)
        {
            // Starts from the shared update template; the constant stays unchanged because
            // String.Format returns a new string.
            string command = _updateHandwork;
            // The array has 54 slots, but the template only goes up to {52}, so slot 53 is never
            // filled and never read.
            object[] commandParameters = new object[54];
            // Slots 0 to 2 serve twice, as assigned values and as the WHERE key, so a wrong index
            // here would change which row is updated, not just one column's value.
            commandParameters[0] = ValueConverter.ConvertValueToCommandValue(entity.Emp_No);
            commandParameters[1] = ValueConverter.ConvertValueToCommandValue(entity.Year);
            commandParameters[2] = ValueConverter.ConvertValueToCommandValue(entity.Month);
            commandParameters[3] = ValueConverter.ConvertValueToCommandValue(entity.UserId);
            commandParameters[4] = ValueConverter.ConvertValueToCommandValue(entity.ApplicationId);
            commandParameters[5] = ValueConverter.ConvertValueToCommandValue(entity.LastModifyDate);
            commandParameters[6] = ValueConverter.ConvertValueToCommandValue(entity.Nakhles);
            commandParameters[7] = ValueConverter.ConvertValueToCommandValue(entity.Adi);
            commandParameters[8] = ValueConverter.ConvertValueToCommandValue(entity.Abs_Days);
            commandParameters[9] = ValueConverter.ConvertValueToCommandValue(entity.R_Bim);
            commandParameters[10] = ValueConverter.ConvertValueToCommandValue(entity.R_Bh);
            commandParameters[11] = ValueConverter.ConvertValueToCommandValue(entity.R_Esth);
            commandParameters[12] = ValueConverter.ConvertValueToCommandValue(entity.R_Mam1);
            commandParameters[13] = ValueConverter.ConvertValueToCommandValue(entity.R_Mam2);
            commandParameters[14] = ValueConverter.ConvertValueToCommandValue(entity.R_Mam3);
            commandParameters[15] = ValueConverter.ConvertValueToCommandValue(entity.R_Mam4);
            commandParameters[16] = ValueConverter.ConvertValueToCommandValue(entity.R_Mam5);
            commandParameters[17] = ValueConverter.ConvertValueToCommandValue(entity.R_Mam6);
            commandParameters[18] = ValueConverter.ConvertValueToCommandValue(entity.Kasr_Abs);
            commandParameters[19] = ValueConverter.ConvertValueToCommandValue(entity.Kasr_Bh);
            commandParameters[20] = ValueConverter.ConvertValueToCommandValue(entity.Kasr_Bim);
            commandParameters[21] = ValueConverter.ConvertValueToCommandValue(entity.Kasr_Esth);
            commandParameters[22] = ValueConverter.ConvertValueToCommandValue(entity.S_Abs);
            commandParameters[23] = ValueConverter.ConvertValueToCommandValue(entity.S_Bh);
            commandParameters[24] = ValueConverter.ConvertValueToCommandValue(entity.S_Esth);
            commandParameters[25] = ValueConverter.ConvertValueToCommandValue(entity.Peldavia_Prsnt);
            commandParameters[26] = ValueConverter.ConvertValueToCommandValue(entity.Nowbat);
            commandParameters[27] = ValueConverter.ConvertValueToCommandValue(entity.Shabkari);
            commandParameters[28] = ValueConverter.ConvertValueToCommandValue(entity.Ezafe1);
            commandParameters[29] = ValueConverter.ConvertValueToCommandValue(entity.Holiday_W);
            commandParameters[30] = ValueConverter.ConvertValueToCommandValue(entity.Ez_Janbaz);
            commandParameters[31] = ValueConverter.ConvertValueToCommandValue(entity.Breakfast);
            commandParameters[32] = ValueConverter.ConvertValueToCommandValue(entity.Lunch);
            commandParameters[33] = ValueConverter.ConvertValueToCommandValue(entity.Dinner);
            commandParameters[34] = ValueConverter.ConvertValueToCommandValue(entity.Service);
            commandParameters[35] = ValueConverter.ConvertValueToCommandValue(entity.Timer1);
            commandParameters[36] = ValueConverter.ConvertValueToCommandValue(entity.Timer2);
            commandParameters[37] = ValueConverter.ConvertValueToCommandValue(entity.Timer3);
            commandParameters[38] = ValueConverter.ConvertValueToCommandValue(entity.Timer4);
            commandParameters[39] = ValueConverter.ConvertValueToCommandValue(entity.Timer5);
            commandParameters[40] = ValueConverter.ConvertValueToCommandValue(entity.Timer6);
            commandParameters[41] = ValueConverter.ConvertValueToCommandValue(entity.Timer7);
            commandParameters[42] = ValueConverter.ConvertValueToCommandValue(entity.Timer8);
            commandParameters[43] = ValueConverter.ConvertValueToCommandValue(entity.Timer9);
            commandParameters[44] = ValueConverter.ConvertValueToCommandValue(entity.Counter1);
            commandParameters[45] = ValueConverter.ConvertValueToCommandValue(entity.Counter2);
            commandParameters[46] = ValueConverter.ConvertValueToCommandValue(entity.Counter3);
            commandParameters[47] = ValueConverter.ConvertValueToCommandValue(entity.Counter4);
            commandParameters[48] = ValueConverter.ConvertValueToCommandValue(entity.Counter5);
            commandParameters[49] = ValueConverter.ConvertValueToCommandValue(entity.Counter6);
            commandParameters[50] = ValueConverter.ConvertValueToCommandValue(entity.Counter7);
            commandParameters[51] = ValueConverter.ConvertValueToCommandValue(entity.Counter8);
            // Counter9 fills slot 52, the highest placeholder in the update template, which ends
            // the values the template uses.
            commandParameters[52] = ValueConverter.ConvertValueToCommandValue(entity.Counter9);
            // Returns the finished UPDATE text without running it; if no row has the given Emp_No,
            // Year and Month, the statement matches no row.
            return String.Format(command, commandParameters);
        }


        #endregion

    }
}
