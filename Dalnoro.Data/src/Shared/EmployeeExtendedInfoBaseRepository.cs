/*
 * Holds the column names and SQL text templates for the dbo.EmployeeExtendedInfo table, plus the
 * connection factory, which a derived repository uses to build and run its commands. The select
 * templates take a comma list of employee numbers in {0} and a sort direction in {1}. Insert and
 * update templates take already formatted SQL values in their placeholders, while the delete
 * template binds @Emp_No as a parameter.
 */
using Dalnoro.Data.Assets;

namespace Dalnoro.Data.Shared {
    public abstract class EmployeeExtendedInfoBaseRepository {
        /// <summary>
        /// Derived classes open a new connection from this factory on each call and read the
        /// command timeout from it.
        /// </summary>
        protected readonly IConnectionFactory _connectionFactory;

        internal const string EmpNoColumn = @"Emp_No";
        internal const string ImgColumn = @"Img";
        internal const string ThumbnailImgColumn = @"ThumbnailImg";
        internal const string WfSignatureImgColumn = @"WF_SignatureImg";
        /// <summary>
        /// Evaluates to [Emp_No] AS Emp_No; the three items below follow the same pattern with
        /// their own column.
        /// </summary>
        internal const string EmpNoSelectItem = @"[" + EmpNoColumn + @"] AS " + EmpNoColumn;
        internal const string ImgSelectItem = @"[" + ImgColumn + @"] AS " + ImgColumn;
        internal const string ThumbnailImgSelectItem = @"[" + ThumbnailImgColumn + @"] AS " + ThumbnailImgColumn;
        internal const string WfSignatureImgSelectItem = @"[" + WfSignatureImgColumn + @"] AS " + WfSignatureImgColumn;

        /// <summary>
        /// Each alias equals its column name, so Dapper can map every column onto the result type's
        /// property of the same name.
        /// </summary>
        protected const string CommandSelectFull = @" SELECT		
    eeif.[Emp_No] AS Emp_No
   ,eeif.[Img] AS Img
   ,eeif.[ThumbnailImg] AS ThumbnailImg
   ,eeif.[WF_SignatureImg] AS WF_SignatureImg
 	FROM [dbo].[EmployeeExtendedInfo] AS eeif
 	WHERE  eeif.[Emp_No] IN ({0}) 
 	ORDER BY  eeif.[Emp_No] {1} ";

        protected const string CommandSelectImage = @" SELECT		
   eeif.[Emp_No] AS Emp_No
   ,eeif.[Img] AS Img
   ,eeif.[ThumbnailImg] AS ThumbnailImg
 	FROM [dbo].[EmployeeExtendedInfo] AS eeif
 	WHERE  eeif.[Emp_No] IN ({0}) 
 	ORDER BY  eeif.[Emp_No] {1} ";

        protected const string CommandSelectSignture = @" SELECT		
   eeif.[Emp_No] AS Emp_No
   ,eeif.[WF_SignatureImg] AS WF_SignatureImg
 	FROM [dbo].[EmployeeExtendedInfo] AS eeif
 	WHERE  eeif.[Emp_No] IN ({0}) 
 	ORDER BY  eeif.[Emp_No] {1} ";


        /// <summary>
        /// Text passed to the placeholders is spliced in as it stands, so callers must pass SQL
        /// literals such as NULL or an already formatted value.
        /// </summary>
        protected const string CommandInsert = @" INSERT INTO 		[dbo].[EmployeeExtendedInfo]
 (
   [Emp_No]
 , [Img]
 , [ThumbnailImg]
 , [WF_SignatureImg]
 )
 VALUES
 (
   {0}
 , {1}
 , {2}
 , {3}
 )";


        protected const string CommandUpdateSignture = @" UPDATE		[dbo].[EmployeeExtendedInfo]
 SET 
   [WF_SignatureImg] = {0}
 WHERE [Emp_No] = {1}";

        protected const string CommandUpdateImage = @" UPDATE		[dbo].[EmployeeExtendedInfo]
 SET 
    [Img] = {0}
   ,[ThumbnailImg] = {1}
 WHERE [Emp_No] = {2}";

        protected const string CommandDelete = @" DELETE		[dbo].[EmployeeExtendedInfo]
 WHERE [Emp_No] = @Emp_No";

        protected EmployeeExtendedInfoBaseRepository(IConnectionFactory connectionFactory) {
            _connectionFactory = connectionFactory;
        }
    }
}
