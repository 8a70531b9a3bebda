using Dalnoro.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Transactions;
using Dalnoro.Common.Predicate;
using Dalnoro.Data.CustomValidation;
using Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class ReportSubtitleComponent
    {
        /// <summary>
        /// لیست گرفتن از زیرنویس گزارش
        /// </summary>
        /// <param name="predicate">شرط جستجو</param>
        /// <returns>لیست انتخاب شده</returns>
        public List<ReportSubtitle> SearchReportSubtitle(ServicePredicateBuilder<ReportSubtitle> predicate)
        {
            return QueryByPredicate(predicate).ToList();
        }
        /// <summary>
        /// لیست گرفتن از زیرنویس گزارش
        /// </summary>
        /// <param name="predicate">شرط جستجو</param>
        /// <returns>لیست انتخاب شده</returns>
        public List<ReportSubtitle> SearchReportSubtitleWithNoSecurity(ServicePredicateBuilder<ReportSubtitle> predicate)
        {
            // Runs the same query as SearchReportSubtitle.
            return QueryByPredicate(predicate).ToList();
        }

        public int SearchReportSubtitleCount(ServicePredicateBuilder<ReportSubtitle> predicate)
        {
            // Only the count path checks the predicate for null first.
            predicate.CheckNullObject();
            return QueryByPredicate(predicate).Count();
        }
        #region Core

        /// <summary>
        /// injectField is accepted but not used; the first row with a matching ReportCode is
        /// returned, or null when there is none.
        /// </summary>
        internal ReportSubtitle FindReportSubtitle(int reportCode,List<string> injectField = null)
        {
            return Database.ReportSubtitles.FirstOrDefault(row => row.ReportCode == reportCode);
        }

        internal IQueryable<ReportSubtitle> QueryByPredicate(ServicePredicateBuilder<ReportSubtitle> predicate)
        {
            return new ReportSubtitleBusinessObject(Database).Search(predicate);
        }
        internal IQueryable<ReportSubtitle> QueryByExpression(System.Linq.Expressions.Expression<Func<ReportSubtitle, bool>> predicate)
        {
            return new ReportSubtitleBusinessObject(Database).Search(predicate);
        }

        /// <summary>
        /// عملیات بعد از ورود اطلاعات
        /// </summary>
        /// <param name="entity">شیئ مورد نظر</param>
        private static void ReportSubtitleProcessing(ReportSubtitle entity)
        {}
        /// <summary>
        /// عملیات پردازشی قبل از ذخیره سازی
        /// </summary>
        /// <param name="entity">شیئ مورد نظر</param>
        private static void ReportSubtitleBeforeSave(ReportSubtitle entity)
        {}

        /// <summary>
        /// چک کردن مجوز به هنگام ویرایش
        /// </summary>
        /// <param name="entity">شیئ مورد نظر</param>
        private static void UpdateReportSubtitlePermissionCheck(ReportSubtitle entity)
        {}
        #endregion
    }
}
