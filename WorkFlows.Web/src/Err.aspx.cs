/*
 * Builds an error page from the exception that other pages store in Session["LastException"]
 * before redirecting here. Show(Exception) picks a localized user message by exception type, and
 * by number for SQL errors. Show(e, message) adds a title, and SetException fills the labels from
 * the exception, its inner exception and GetExeptionError. A null exception fails every type test,
 * gets the general message, and then dashes and fixed "unknown" text in the labels.
 */
using System;
using System.ServiceModel;
using System.Reflection;
using System.Data.SqlClient;
using System.Data;
using System.Web;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using System.Globalization;

namespace WorkFlows.Web
{
    /// <summary>
    /// نمایش صفحه خطا
    /// </summary>
    public partial class Err : BasePage
    {
        /// <summary>
        /// رخداد بار شدن صفحه
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // Only a stored Exception is used; any other session value becomes null through
                // the as cast.
                var E =
                    ((Session["LastException"] != null) && Session["LastException"].ToString() != "")
                        ? Session["LastException"] as Exception
                        : null;
                Show(E);
            }
        }

        private void SetException(Exception value,string message)
        {
            // AppVersion is shown when above 1, otherwise the file version from
            // MainCls.GetFileVer.
            Lbl_SystemVersion.Text = Mc.AppVersion > 1 ? Mc.AppVersion.ToString(CultureInfo.InvariantCulture) : MainCls.GetFileVer(null).ToString(CultureInfo.InvariantCulture);
            if (value != null)
            {
                Lbl_ErrorViewer.Text = HttpUtility.HtmlEncode(message);
                // The inner exception's message wins when there is one; both pieces are
                // HTML-encoded, and only the joining <br /> stays as markup.
                Lbl_ErrorMessageEng.Text = HttpUtility.HtmlEncode(value.InnerException != null ? value.InnerException.Message : value.Message);
                Lbl_ErrorMessageEng.Text += "<br />" + HttpUtility.HtmlEncode(GetExeptionError(value));
                // Stack trace, target member and source each fall back to the inner exception when
                // the outer value is missing, while the type name prefers the inner exception
                // whenever it exists.
                if (value.StackTrace != null)
                {
                    Txt_ErrorDetail.Text = value.StackTrace;
                }
                else if (value.InnerException != null)
                {
                    Txt_ErrorDetail.Text = value.InnerException.StackTrace;
                }
                else
                {
                    Txt_ErrorDetail.Text = "";
                }
                if (value.InnerException != null)
                {
                    Lbl_ErrorTypeName.Text = value.InnerException.GetType().Name;
                }
                else
                {
                    Lbl_ErrorTypeName.Text = value.GetType().Name;
                }
                Lbl_ErrorDate.Text = WorkFlows.Tools.ShDate.CurrentDateStr();
                // Uses the short time pattern "t" of the current culture.
                Lbl_ErrorTime.Text = DateTime.Now.ToString(@"t");
                if (value.TargetSite == null)
                {
                    if (value.InnerException != null)
                    {
                        Lbl_ErrorName.Text = value.InnerException.TargetSite.Name;
                        Lbl_ErrorType.Text = value.InnerException.TargetSite.MemberType.ToString();
                    }
                    else
                    {
                        Lbl_ErrorName.Text = "نا شناخته";
                        Lbl_ErrorType.Text = "نا شناخته";
                    }
                }
                else
                {
                    Lbl_ErrorName.Text = value.TargetSite.Name;
                    Lbl_ErrorType.Text = value.TargetSite.MemberType.ToString();
                }
                if (value.Source != null)
                {
                    Lbl_ErrorSource.Text = value.Source;
                }
                else if (value.InnerException != null)
                {
                    Lbl_ErrorSource.Text = value.InnerException.Source;
                }
                else
                {
                    Lbl_ErrorSource.Text = "نا شناخته";
                }
            }
            else
            {
                Lbl_ErrorViewer.Text = "";
                Txt_ErrorDetail.Text = "";
                Lbl_ErrorDate.Text = "--/--/--";
                Lbl_ErrorTime.Text = "--:--";
                Lbl_ErrorName.Text = "نا شناخته";
                Lbl_ErrorType.Text = "نا شناخته";
                Lbl_ErrorSource.Text = "نا شناخته";
            }
        }

        /// <summary>
        ///Shows the specified e.
        /// </summary>
        /// <param name="e">The e.</param>
        /// <param name="message">The message.</param>
        /// <param name="title">The title.</param>
        public void Show(Exception e, string message, string title)
        {
            Lbl_Title.Text = title;
            SetException(e, message);
        }

        /// <summary>
        /// Shows the specified e.
        /// </summary>
        /// <param name="e">The e.</param>
        /// <param name="message">The message.</param>
        public void Show(Exception e,string message)
        {
            string title = "خطای سیستمی";
            // SqlException gets the database title; every other exception, including null, keeps
            // the general system title.
            if (e is SqlException)
                title = "خطای بانک اطلاعاتی";
            Show(e, message, title);
        }

        /// <summary>
        /// Shows the specified e.
        /// </summary>
        /// <param name="e">The e.</param>
        public void Show(Exception e)
        {
            //خطاهای مربوط به سرویس ها
            var sre = e as FaultException<OperationResultInformation>;
            // A fault carrying OperationResultInformation shows its Detail; this test must come
            // before the plain FaultException test below, which would also match it.
            if (sre != null)
            {
                Show(e,
                    $"خطایی که از سمت سرویس به وجود آمده است: {sre.Detail}");
                return;
            }


            var sqlClientEx = e as FaultException;
            if (sqlClientEx != null)
            {
                Show(e, "خطایی که از سمت کانال ارتباطی به وجود آمده است: " + sqlClientEx.Message);
                return;
            }

            var sqlEx = e as SqlException;
            if (sqlEx != null)
            {
                switch (sqlEx.Number)
                {
                    // 544, 547 and 2627 are the SQL Server error numbers for inserting into an
                    // identity column, a constraint conflict and a duplicate key; any other number
                    // gets a general database message.
                    case 544:
                        Show(sqlEx, "فیلد مورد نظر از نوع عددی افزایش اتوماتیک می باشد ، نمیتوان در آن مقداری درج کرد .");
                        break;
                    case 547:
                        Show(sqlEx, "رکورد مورد نظر در جداول ديگر استفاده شده و قابل حذف/اصلاح نميباشد .");
                        break;
                    case 2627:
                        Show(sqlEx, "رکورد وارد شده تکراري ميباشد .");
                        break;
                    default:
                        Show(sqlEx, "یک خطای ناشناخته از طرف بانک اطلاعاتی اتفاق افتاد ، لطفا به مدیر سیستم گزارش دهید .");
                        break;
                }
                return;
            }
            // Each remaining test returns on its first match, so order decides which message wins.
            if (e is ConstraintException)
            {
                Show(e, "رکورد وارد شده تکراري ميباشد .");
                return;
            }
            if (e is NullReferenceException)
            {
                Show(e, "متغیر مورد نظر خالی میباشد .");
                return;
            }
            if (e is ArgumentOutOfRangeException)
            {
                Show(e, "مقدار تنظیم شده خارج از محدوده مجاز می باشد .");
                return;
            }

            if (e is DBConcurrencyException)
            {
                Show(e, "ردیف مورد نظر توسط کاربر دیگری تغییر یافته است .");
                return;
            }
            if (e is InvalidCastException)
            {
                Show(e, "عملیات تبدیل غیر معتبر میباشد");
                return;
            }
            // An oversized upload is recognized only by this text inside the HttpException
            // message.
            if (e is HttpException && e.Message.Contains("Maximum request length exceeded"))
            {
                Show(e, @"حجم فایل انتخابی زیاد می باشد");
                return;
            }
            
            Show(e, "یک خطای ناشناخته از طرف سیستم اتفاق افتاد ، لطفا به مدیر سیستم گزارش دهید .");
        }

        /// <summary>
        /// Gets the exeption error.
        /// </summary>
        /// <param name="exp">The exp.</param>
        /// <returns>System.String.</returns>
        public static string GetExeptionError(Exception exp)
        {
            // A TargetInvocationException is unwrapped one level, so a service or channel fault
            // thrown inside an invoked method is still labelled by its kind; anything else gets
            // "exception occurred:" and its own message.
            var fe = exp as FaultException<OperationResultInformation>;
            if (exp is TargetInvocationException)
            {
                fe = exp.InnerException as FaultException<OperationResultInformation>;
            }
            if (fe != null)
            {
                return "خطای سرویس : " + fe.Detail.GetFullErrorMessage();
            }
            var fe1 = exp as FaultException;
            if (exp is TargetInvocationException)
            {
                fe1 = exp.InnerException as FaultException;
            }
            return fe1 != null ? "خطای کانال ارتباطی : " + fe1.Message : "exception occurred: " + exp.Message;
        }
    }
}
