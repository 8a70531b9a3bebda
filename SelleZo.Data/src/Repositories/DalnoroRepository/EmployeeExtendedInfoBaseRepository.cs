/*
 * Builds the SQL text for reading employee extended-info rows (employee number, image, thumbnail
 * and signature image) from dbo.EmployeeExtendedInfo. SelectCommand is a template with two format
 * slots, {0} for search conditions and {1} for ordering, and GetSearchClause makes the text for
 * the first slot from a filter.
 */
using System.Linq;
using System.Text;
using Dalnoro.Common;
using SelleZo.Data.Classes.Filters;
using SelleZo.Data.Repositories.Assets;

namespace SelleZo.Data.Repositories.DalnoroRepository
{
    public abstract class EmployeeExtendedInfoBaseRepository
    {
        protected IConnectionFactory ConnectionFactory;
        protected EmployeeExtendedInfoBaseRepository(IConnectionFactory connectionFactory)
        {
            this.ConnectionFactory = connectionFactory;
        }

        #region Properties


        internal const string EmpNoColumn = "EmpNo";
        internal const string ImgColumn = "Img";
        internal const string ThumbnailImgColumn = "ThumbnailImg";
        internal const string WfSignatureImgColumn = "WfSignatureImg";

        /// <summary>
        /// Each clause maps a database column to the alias held in the matching column constant.
        /// </summary>
        internal const string EmpNoSelectClause = "[Emp_No] AS " + EmpNoColumn;
        internal const string ImgSelectClause = "[Img] AS " + ImgColumn;
        internal const string ThumbnailImgSelectClause = "[ThumbnailImg] AS " + ThumbnailImgColumn;
        internal const string WfSignatureImgSelectClause = "[WF_SignatureImg] AS " + WfSignatureImgColumn;


        #endregion Properties
        #region SelectCommand
        /// <summary>
        /// The WHERE 1 = 1 lets every inserted condition start with AND, and leaving both slots
        /// empty still yields a valid query.
        /// </summary>
        protected static readonly string SelectCommand = " SELECT\t   \n" +
            "   eei.[Emp_No] AS EmpNo\n" +
            " , eei.[Img] AS Img\n" +
            " , eei.[ThumbnailImg] AS ThumbnailImg\n" +
            " , eei.[WF_SignatureImg] AS WfSignatureImg\n" +
            "    FROM [dbo].[EmployeeExtendedInfo] AS eei\n" +
            "    WHERE 1 = 1\t\n" +
            "    {0}\t-- Search \n" +
            "    {1}\t-- Order By\t";
        #endregion
        protected static string GetSearchClause(NewEmployeeExtendedInfoFilter filter, string employeeExtendedInfoAccName)
        {
            var searchBuilder = new StringBuilder();

            if (filter == null) return searchBuilder.ToString();

            if (filter.EmpNo.IsCollectionNotNullOrEmpty())
                searchBuilder.Append(string.Concat(" AND ", employeeExtendedInfoAccName, ".[Emp_No] IN @EmpNo"));

            return searchBuilder.ToString();
        }


    }
}
