/*
 * Keeps each User's Checksum column current and builds or runs raw SQL for users on top of the
 * entity base class. The add and update hooks recompute Checksum from thirteen user fields, and
 * the same GenerateChecksum feeds both the INSERT text and the per-user checksum UPDATE text. The
 * command builders fill numbered placeholders with String.Format and only return SQL strings; they
 * execute nothing. UserBulkUpdate runs a stored procedure directly, over its own SqlConnection
 * built from the context's connection string.
 */
using Dapper;
using ServiceShared.EntityFrameworkBase;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using Dalnoro.Data;
using Dalnoro.Common.Constants;
using Dalnoro.Framework.BusinessBase.Shared.Dto;

namespace Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject
{
    public class UserBusinessObject : BaseBusinessObject<User, int>
    {
        /// <summary>
        /// Name of the stored procedure called by UserBulkUpdate.
        /// </summary>
        const string USER_BULK_UPDATE = "dalnoro_usr_BulkUpdate";

        /// <summary>
        /// Placeholder {n} is filled from parameters[n] in GetInsertCommand, so the column list,
        /// the placeholders and the array indexes have to stay in the same order.
        /// </summary>
        const string USER_BULK_UPDATE_COMMAND = @"  INSERT INTO [dbo].[Users]								
 	   ([UserId]									
 	   ,[Username]									
 	   ,[Password]									
 	   ,[ActiveDirectoryUsername]						
 	   ,[Emp_No]										
 	   ,[IsActive]										
 	   ,[ExpireDate]									
 	   ,[UserAccessGroupId]							
 	   ,[BranchCode]									
 	   ,[ParentUserId]									
 	   ,[AccessDomain]									
 	   ,[AccessLevel]									
 	   ,[AccessTime]									
 	   ,[ShiftStartTolerance]							
 	   ,[ShiftEndTolerance]							
 	   ,[FreeStartTime]								
 	   ,[FreeEndTime]									
 	   ,[NofFL]										
 	   ,[NofSL]										
 	   ,[PastDataAccessMounth]							
 	   ,[UAA]											
 	   ,[UAS]											
 	   ,[WF_AccessDomain]								
 	   ,[CreationDate]									
 	   ,[MaxSession]									
 	   ,[Checksum])									
 VALUES											
     ({0} -- <UserId, uniqueidentifier,>			
     ,{1} --<Username, nvarchar(100),>			
     ,{2} --<Password, nvarchar(100),>			
     ,{3} --<ActiveDirectoryUsername, nvarchar>	
     ,{4} --<Emp_No, int,>						
     ,{5} --<IsActive, bit,>						
     ,{6} --<ExpireDate, int,>					
     ,{7} --<UserAccessGroupId, int,>				
     ,{8} --<BranchCode, int,>					
     ,{9} --<ParentUserId, uniqueidentifier,>		
     ,{10} --<AccessDomain, smallint,>			
     ,{11} --<AccessLevel, smallint,>				
     ,{12} --<AccessTime, smallint,>				
     ,{13} --<ShiftStartTolerance, int,>			
     ,{14} --<ShiftEndTolerance, int,>			
     ,{15} --<FreeStartTime, int,>				
     ,{16} --<FreeEndTime, int,>					
     ,{17} --<NofFL, int,>						
     ,{18} --<NofSL, int,>						
     ,{19} --<PastDataAccessMounth, int,>			
     ,{20} --<UAA, int,>							
     ,{21} --<UAS, int,>							
     ,{22} --<WF_AccessDomain, int,>				
     ,{23} --<CreationDate, datetime,>			
     ,{24} --<MaxSession, tinyint,>	    		
     ,{25} --<Checksum, bigint,>	    		    
		)											";

        /// <summary>
        /// {0} is put in verbatim as the whole SET clause and {1} is the user key.
        /// </summary>
        const string BULK_UPDATE_COMMAND = @"UPDATE Users SET {0} WHERE UserId = {1}";

        
        public UserBusinessObject(DalnoroEntities context) : base(context)
        {

        }

        /// <summary>
        /// Key column name; it matches the WHERE column used in BULK_UPDATE_COMMAND.
        /// </summary>
        protected override string IdentifierColumnName
        {
            get { return "UserId"; }
        }

        protected override void BeforeAddOrInsert(User entity)
        {
            // The checksum is recomputed on every add, so the stored value reflects the fields as
            // they are when saved.
            entity.Checksum = (long)GenerateChecksum(entity);

            AudtieUtil(entity);
        }

        protected override void BeforeUpdateOrSaveChanges(User entity)
        {
            entity.Checksum = (long)GenerateChecksum(entity);

            AudtieUtil(entity);
        }

        protected override void BeforeRemoveOrDelete(User entity)
        {
            // A null entity is reported as a missing user rather than passed on to the delete.
            if (entity == null)
                throw new ExceptionHandling.OperationException(SharedConcepts.DalnoroDefinitions.OperationResultStatus.UserNotFound);
        }

        /// <summary>
        /// For example, updateList "IsActive = 0, MaxSession = 2" gives "UPDATE Users SET IsActive
        /// = 0, MaxSession = 2 WHERE UserId = " followed by userId.ToSqlValue(). Checksum is not
        /// refreshed here, so a caller that changes checksum-covered fields also needs
        /// GetBulkUpdateChecksumCommand.
        /// </summary>
        public string UserGetBulkUpdateCommand(string updateList, Guid userId)
        {
            return String.Format(BULK_UPDATE_COMMAND, updateList, userId.ToSqlValue());
        }

        public string GetInsertCommand(User userInfo)
        {
            string sql = USER_BULK_UPDATE_COMMAND;
            // The size must reach placeholder {25}; a smaller array makes String.Format throw
            // FormatException.
            var parameters = new object[26];

            parameters[0] = userInfo.UserId.ToString().ToSqlValue();
            parameters[1] = userInfo.Username.ToString().ToSqlValue();
            parameters[2] = userInfo.Password.ToSqlValue();
            // The null check avoids calling ToString on a null name, which would throw; the DBNull
            // value is converted instead.
            parameters[3] = userInfo.ActiveDirectoryUserName == null ? DBNull.Value.ToSqlValue() : userInfo.ActiveDirectoryUserName.ToString().ToSqlValue();
            parameters[4] = userInfo.Emp_No.ToSqlValue();
            parameters[5] = userInfo.IsActive.ToSqlValue();
            parameters[6] = userInfo.ExpireDate.ToSqlValue();
            //roll
            parameters[7] = userInfo.UserAccessGroupId.ToSqlValue();
            //branch
            parameters[8] = userInfo.BranchCode.ToSqlValue();
            parameters[9] = userInfo.ParentUserId.ToSqlValue();
            parameters[10] = userInfo.AccessDomain.ToSqlValue();
            parameters[11] = userInfo.AccessLevel.ToSqlValue();
            parameters[12] = userInfo.AccessTime.ToSqlValue();
            parameters[13] = userInfo.ShiftStartTolerance.ToSqlValue();
            parameters[14] = userInfo.ShiftEndTolerance.ToSqlValue();
            parameters[15] = userInfo.FreeStartTime.ToSqlValue();
            parameters[16] = userInfo.FreeEndTime.ToSqlValue();
            parameters[17] = userInfo.NofFL.ToSqlValue();
            parameters[18] = userInfo.NofSL.ToSqlValue();
            parameters[19] = userInfo.PastDataAccessMounth.ToSqlValue();
            parameters[20] = userInfo.UAA.ToSqlValue();
            parameters[21] = userInfo.UAS.ToSqlValue();
            parameters[22] = userInfo.WF_AccessDomain.ToSqlValue();
            parameters[23] = userInfo.CreationDate.ToSqlValue();
            parameters[24] = userInfo.MaxSession.ToSqlValue();
            // The checksum is computed from userInfo's current fields rather than read from
            // userInfo.Checksum.
            parameters[25] = GenerateChecksum(userInfo).ToSqlValue();
            return String.Format(sql, parameters);
        }

        public int UserBulkUpdate(string updateableField, string userIds)
        {
            // The using block disposes the separate connection; Dapper opens it for the call.
            using (var sqlConnection = new SqlConnection(Context.Database.Connection.ConnectionString))
            {
                // The anonymous object's property names become the procedure's parameter names.
                // The result is the first column of the first row, or 0 when no row comes back.
                return sqlConnection.QueryFirstOrDefault<int>(USER_BULK_UPDATE, new
                {
                    updateableField,
                    userIds
                }, commandTimeout: Context.Database.CommandTimeout, commandType: CommandType.StoredProcedure);
            }
        }

        public string GetBulkUpdateChecksumCommand(List<User> users)
        {
            StringBuilder sb = new StringBuilder();
            // An empty list yields an empty string. This method adds no separator between the
            // per-user commands.
            foreach (var user in users)
            {
                var userChecksum = GenerateChecksum(user);

                // Each command sets only Checksum, for example "Checksum = 1234" for that user's
                // UserId.
                sb.Append(GetBulkUpdateCommand(string.Format("{0} = {1}", "Checksum", userChecksum), user.UserId));
            }
            return sb.ToString();
        }

        public static long GenerateChecksum(User user)
        {
            // Fields are joined with '|', and a null field formats as empty. Username "ana",
            // Password "x", a null ActiveDirectoryUserName and Emp_No 5 start the string as
            // "ana|x||5|". Fields left out of the list, such as UserAccessGroupId or CreationDate,
            // never change the checksum.
            string sql = "{0}|{1}|{2}|{3}|{4}|{5}|{6}|{7}|{8}|{9}|{10}|{11}|{12}";

            var parameters = new object[13];
            parameters[0] = user.Username;
            parameters[1] = user.Password;
            parameters[2] = user.ActiveDirectoryUserName;
            parameters[3] = user.Emp_No;

            parameters[4] = user.IsActive;
            parameters[5] = user.ExpireDate;
            parameters[6] = user.BranchCode;
            parameters[7] = user.AccessDomain;

            parameters[8] = user.AccessLevel;
            parameters[9] = user.UAA;
            parameters[10] = user.UAS;
            parameters[11] = user.WF_AccessDomain;

            parameters[12] = user.MaxSession;
            return GenerateChecksumFromString(string.Format(sql, parameters));
        }

        /// <summary>
        /// Builds the same pipe-joined string from SharedUser. The field list and order have to
        /// stay identical to the User overload, or equal data would hash differently depending on
        /// which type is passed.
        /// </summary>
        public static long GenerateChecksum(SharedUser user)
        {
            string sql = "{0}|{1}|{2}|{3}|{4}|{5}|{6}|{7}|{8}|{9}|{10}|{11}|{12}";

            var parameters = new object[13];
            parameters[0] = user.Username;
            parameters[1] = user.Password;
            parameters[2] = user.ActiveDirectoryUserName;
            parameters[3] = user.Emp_No;

            parameters[4] = user.IsActive;
            parameters[5] = user.ExpireDate;
            parameters[6] = user.BranchCode;
            parameters[7] = user.AccessDomain;

            parameters[8] = user.AccessLevel;
            parameters[9] = user.UAA;
            parameters[10] = user.UAS;
            parameters[11] = user.WF_AccessDomain;

            parameters[12] = user.MaxSession;
            return GenerateChecksumFromString(string.Format(sql, parameters));
        }
    }
}
