/*
 * Holds a connection factory and three SQL text templates that insert rows into LogMorMam, each
 * naming the same nineteen columns in the same order, with numbered placeholders for the values to
 * substitute.
 */
using Dalnoro.Common;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.Data.Assets;
using Dapper;
namespace Dalnoro.Data.Repositories
{
    public abstract partial class LogMorMamBaseRepository
    {
        protected readonly IConnectionFactory _connectionFactory;

        /// <summary>
        /// Stores the factory as given, with no null check here.
        /// </summary>
        protected LogMorMamBaseRepository(
            IConnectionFactory connectionFactory)
        {
            _connectionFactory = connectionFactory;
        }

        /// <summary>
        /// One placeholder per column, {0} to {18}, in column-list order; for example {6} lands in
        /// RefNumber and {18} in Inc_Type.
        /// </summary>
        protected const string CommandInsert = @" INSERT INTO 		[dbo].[LogMorMam]
 (
   [UserId]
 , [ApplicationId]
 , [Username]
 , [AdditionalInformation]
 , [ChangeDate]
 , [ChangeType]
 , [RefNumber]
 , [Emp_No]
 , [S_Date]
 , [S_DateStandard]
 , [E_Date]
 , [E_DateStandard]
 , [Requested]
 , [StandardRequested]
 , [SerialNumber]
 , [Issue_Date]
 , [Type]
 , [Babat]
 , [Inc_Type]
 )
 VALUES
 (
   {0}
 , {1}
 , {2}
 , {3}
 , {4}
 , {5}
 , {6}
 , {7}
 , {8}
 , {9}
 , {10}
 , {11}
 , {12}
 , {13}
 , {14}
 , {15}
 , {16}
 , {17}
 , {18}
 )";
        protected const string CommandInsertForPreviousInsert = @" INSERT INTO 		[dbo].[LogMorMam]
 (
   [UserId]
 , [ApplicationId]
 , [Username]
 , [AdditionalInformation]
 , [ChangeDate]
 , [ChangeType]
 , [RefNumber]
 , [Emp_No]
 , [S_Date]
 , [S_DateStandard]
 , [E_Date]
 , [E_DateStandard]
 , [Requested]
 , [StandardRequested]
 , [SerialNumber]
 , [Issue_Date]
 , [Type]
 , [Babat]
 , [Inc_Type]
 )
 VALUES
 (
   {0}
 , {1}
 , {2}
 , {3}
 , {4}
 , {5}
 , @@IDENTITY
 , {6}
 , {7}
 , {8}
 , {9}
 , {10}
 , {11}
 , {12}
 , {13}
 , {14}
 , {15}
 , {16}
 , {17}
 )";
        /// <summary>
        /// Copies each Mor_Mam row whose RefNumber is in the list substituted at {6}, giving one
        /// log row per match. {0} to {5} fill the first six columns with the same values for every
        /// copied row, and no match inserts nothing.
        /// </summary>
        protected const string CommandInsertById = @" INSERT INTO 		[dbo].[LogMorMam]
 (
   [UserId]
 , [ApplicationId]
 , [Username]
 , [AdditionalInformation]
 , [ChangeDate]
 , [ChangeType]
 , [RefNumber]
 , [Emp_No]
 , [S_Date]
 , [S_DateStandard]
 , [E_Date]
 , [E_DateStandard]
 , [Requested]
 , [StandardRequested]
 , [SerialNumber]
 , [Issue_Date]
 , [Type]
 , [Babat]
 , [Inc_Type]
 )
     SELECT		
     {0} 		
 ,   {1} 		
 ,   {2}		
 ,   {3} 		
 ,   {4} 		
 ,   {5} 		
 ,  [RefNumber] AS RefNumber
 , [Emp_No] AS Emp_No
 , [S_Date] AS S_Date
 , [S_DateStandard] AS S_DateStandard
 , [E_Date] AS E_Date
 , [E_DateStandard] AS E_DateStandard
 , [Requested] AS Requested
 , [StandardRequested] AS StandardRequested
 , [SerialNumber] AS SerialNumber
 , [Issue_Date] AS Issue_Date
 , [Type] AS Type
 , [Babat] AS Babat
 , [Inc_Type] AS Inc_Type
	FROM [dbo].[Mor_Mam] AS mm
 	WHERE  			[RefNumber] IN ({6})";
    }
}
