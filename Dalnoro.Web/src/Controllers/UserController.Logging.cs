using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Properties;

namespace Dalnoro.Web.Controllers
{
    // Stays out of the build: the log-statistics members of the other pieces, moved unchanged.
    // GetLoggingStatistics (from UserController.SetUsername.cs) reads DtoLoggingStatistics as another version
    // gives it (LoggingTypeL, TypeL, L, BytesL, ClientIP), the LoggingTypeL enumeration and
    // DomainExtension.ConvertTypeL, which no part holds, and resource texts (LoggingTypeLDatabase/
    // File/Both) the site's strings lack; CreateFromDtoLoggingStatistics (from UserController.ManagerSections.cs)
    // builds a PropertyCountRecord, a type no part holds, through GetLoggingValueText, which stands
    // only in UserController.OtherVersion.cs.
    public partial class UserController
    {
        #region ------------------- Log

        /// <summary>
        /// نمایش آمار لاگ ها
        /// </summary>
        [AjaxOnly]
        public virtual async Task<JsonResult> GetLoggingStatistics()
        {
            var loggerL = await paramFileService.GetLoggingStatisticsAsync();

            // Each storage type maps to its resource label, and any other value gives an empty
            // prefix. The converted TypeL is appended, so the label reads as storage type plus log
            // type.
            var result =
                loggerL.Select(x =>
                    new
                    {
                        DomainL = (x.LoggingTypeL == (int)LoggingTypeL.Database ? Resources.LoggingTypeLDatabase :
                                  (x.LoggingTypeL == (int)LoggingTypeL.File ? Resources.LoggingTypeLFile :
                                  (x.LoggingTypeL == (int)LoggingTypeL.BothFileAndDatabase ? Resources.LoggingTypeLBoth : "")))
                                + DomainExtension.ConvertTypeL(x.TypeL),
                        Count = x.L,
                        Bytes = x.BytesL,
                        ClientIP = x.ClientIP,
                    }
                    );

            // AllowGet is needed because MVC refuses to return JSON to a GET request without it.
            return Json(result, JsonRequestBehavior.AllowGet);
        }

        #endregion

		#region ClientLogStatistics
		private PropertyCountRecord<string, int, long, string> CreateFromDtoLoggingStatistics(DtoLoggingStatistics L)
		{
			// Constructor argument order is name, key, count, then display text.
			return new PropertyCountRecord<string, int, long, string>(L.PropertyName, L.KeyColumn, L.TotalCount, GetLoggingValueText(L));
		}

		#endregion
    }
}
