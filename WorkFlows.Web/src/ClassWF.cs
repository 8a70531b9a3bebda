/*
 * Serves a captcha image and holds helpers shared by the web pages. CAI makes a five-character
 * code, stores it in Session["CaptchaImageText"] and streams it as a 300 by 75 JPEG.
 * Common.CreateUserData runs on every MainCls read from BasePage and BaseUC. It redirects to the
 * login page when no user is loaded or when the WKF cookie names someone else, and it copies the
 * user into BaseDAL the first time. The other helpers turn save error codes into messages, card
 * types into colours and dates into short Persian strings, and add a version query to resource
 * URLs.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.IO;
using System.Web.Services;
using WorkFlows.SqlDal;
using WorkFlows.Tools;
using System.Web.SessionState;
using System.Configuration;
using System.Web.Configuration;
using System.Web.Security;
using System.Security.Principal;
using System.Net.Sockets;
using WorkFlows.Model;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using System.Data;

namespace WorkFlows.Web
{
    public class CAI : System.Web.UI.Page
    {
        protected HtmlForm form1;

        #region " Captcha Methods "

        protected void Page_Load(object sender, EventArgs e)
        {
            // The code is stored before drawing so a later request can compare the user's typed
            // text with it.
            Session["CaptchaImageText"] = GenerateRandomCode();
            WorkFlows.Tools.Web.RandomImage ci = new WorkFlows.Tools.Web.RandomImage(Session["CaptchaImageText"].ToString(), 300, 75);

            // Clearing first drops any page markup, so the body holds only the JPEG bytes.
            Response.Clear();
            Response.ContentType = "image/jpeg";
            ci.Image.Save(Response.OutputStream, ImageFormat.Jpeg);

            ci.Dispose();
        }

        private string GenerateRandomCode()
        {
            // Four bytes from the cryptographic generator seed Random, so the seed does not come
            // from the clock.
            byte[] seed = new byte[4];
            using (System.Security.Cryptography.RandomNumberGenerator rng = System.Security.Cryptography.RandomNumberGenerator.Create())
            {
                rng.GetBytes(seed);
            }
            Random random = new Random(BitConverter.ToInt32(seed, 0));
            string s = "";
            for (int i = 0; i < 5; i++)
            {
                // Next(3) yields 0, 1 or 2, and each upper bound is exclusive. 1 adds a digit from
                // 0 to 8, 2 adds an upper-case letter from A to Y, and 0 falls to default for a
                // lower-case letter from a to y. Example: 2 followed by 72 appends H.
                int randomValue = random.Next(3);
                switch (randomValue)
                {
                    case 1:
                        randomValue = random.Next(0, 9);
                        s = s + randomValue.ToString();
                        break;
                    case 2:
                        randomValue = random.Next(65, 90);
                        s = s + Convert.ToChar(randomValue).ToString();
                        break;
                    case 3:
                        randomValue = random.Next(97, 122);
                        s = s + Convert.ToChar(randomValue).ToString();
                        break;
                    default:
                        randomValue = random.Next(97, 122);
                        s = s + Convert.ToChar(randomValue).ToString();
                        break;
                }

                // These two draws only advance the generator, and their results are thrown away.
                random.NextDouble();
                random.Next(100, 1999);
            }

            return s;
        }

        #endregion

    }

    public static class Common
    {
        public const string FilePath = "JG9GJ7EI5CQ3KZ4PR8------------------------------------------------------------------------------------------------------------------------";

        public const string WorkFlowCookieName = "WKF";

        public static void CreateUserData(MainCls mc, Page sender)
        {
            // A missing user or user id sends the browser to the login page.
            // Response.Redirect(string) ends the request, so the lines below run only for a loaded
            // user.
            if (mc.UserData == null || !mc.UserData.UserId.HasValue)
            {
                sender.Response.Redirect("~/Login.aspx");
            }
            else if (sender.Request.Cookies[WorkFlowCookieName] != null)
            {
                // The cookie is compared only when its Persian date is today and its client IP
                // matches this request. In that case a different user name forces a new login;
                // otherwise no name check is made.
                DalnoroLoginInfo data = new DalnoroLoginInfo(sender.Request.Cookies[WorkFlowCookieName].Value);
                if (data.PersianDate == ShDate.CurrentDateInt() && data.ClientIp == HttpContext.Current.Request.UserHostAddress)
                {
                    if (mc.UserData.Username != data.Username)
                    {
                        sender.Response.Redirect("~/Login.aspx");
                    }
                }
            }

            // The first call with a loaded user copies the user and its parameter file into
            // BaseDAL, and once they are set, later calls skip this block.
            if (BaseDAL.CurrentUserInfo == null)
            {
                if (mc.UserData != null)
                {
                    if (mc.UserData.UserId.HasValue)
                    {
                        BaseDAL.CurrentUserInfo = mc.UserData;
                        BaseDAL.CurrentParamFile = mc.CurrentParamFile;
                        return;
                    }
                }
                sender.Response.Redirect("~/Login.aspx");
                
            }
        }

        public static void SetStartDate(MainCls mc)
        {
        }

        public static DateTime GetStartDate(DtoParamFile paramFile)
        {
            return paramFile.WF_StartDate;
        }

        /// <summary>
        /// Adds a version parameter to the URI.
        /// </summary>
        public static string AddVersion(this string input)
        {
            // Null or empty input, anything with a colon such as an absolute URL, and strings of
            // two characters or fewer come back unchanged. Example: "js/app.js" with ver set to 12
            // becomes "js/app.js?v=12"; with no ver setting it ends in "?v=".
            if (string.IsNullOrEmpty(input)) return input;
            if (input.Contains(":")) return input;
            if (input.Length <= 2) return input;
            return input + "?v=" + ConfigurationManager.AppSettings["ver"];
        }

        public static string GetErrorSaveRequest(int errorCode, DateTime requestDate)
        {
            // The int is cast without a range check, so codes outside the enum reach default and
            // give an empty string.
            RequestSaveErrorEnum result = (RequestSaveErrorEnum)errorCode;
            switch (result)
            {
                case RequestSaveErrorEnum.Duplicate:
                    return "درخواست شما تکراری می باشد";
                case RequestSaveErrorEnum.DayIsBlocked:
                    return "صدور درخواست در این تاریخ مسدود شده است";
                case RequestSaveErrorEnum.LimitCountDay:
                    return "تعداد درخواستهای شما از سقف مجاز بیشتر می باشد.";
                case RequestSaveErrorEnum.LimitDuration:
                    return "مدت مجوز درخواستی مجاز نمی باشد";
                case RequestSaveErrorEnum.ExpireDate:
                    // The day count is the whole days between now and requestDate: a request date
                    // ten days and three hours back gives 10.
                    return "درخواستهای " + (DateTime.Now - requestDate).Days + " روز قبل را نمی توانید ثبت کنید";
                case RequestSaveErrorEnum.NotExistManager:
                    return "اطلاعات ثبت نشد\n مدیری برای شما وجود ندارد";
                case RequestSaveErrorEnum.UnSeccess:
                    return "اطلاعات ثبت نشد";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Maps a card type, and for type 5 also the card number, to the colour used to draw it;
        /// unlisted types are black. Example: type 5 with card 27 gives RGB 202, 18, 20, the same
        /// colour as type 7.
        /// </summary>
        public static Color SettingDataFromDataFile(int cardType, int cardno)
        {
            switch (cardType)
            {
                //تعریف رنگ برای مرخصی استعلاجی بدون حقوق
                case 1:
                    return Color.FromArgb(210, 35, 202);
                //تعریف رنگ برای مرخصی استعلاجی
                case 7:
                    return Color.FromArgb(202, 18, 20);
                //تعریف رنگ برای مرخصی (حقوقی، اعال)
                case 3:
                    return System.Drawing.ColorTranslator.FromHtml("#085dff");
                //تعریف رنگ برای مرخصی بدون حقوق
                case 5:
                    switch (cardno)
                    {
                        case 17:
                            //تعریف رنگ برای مرخصی ماموریت
                            return Color.FromArgb(116, 17, 204);
                        case 26:
                        case 27:
                        case 28:
                            //تعریف رنگ برای مرخصی تفریح شخصی
                            return Color.FromArgb(202, 18, 20);
                        default:
                            //تعریف رنگ برای مرخصی آموزشی
                            return Color.FromArgb(227, 131, 31);
                    }
                //تعریف رنگ برای درخواست اضافه کاری
                case 1100:
                    return Color.OrangeRed;
                case 2:
                    return Color.DeepSkyBlue;
                default:
                    return Color.Black;
            }
        }

        public static string GetPersianDateByDayName(object date, bool isShowDayName = false, bool isShowTime = false)
        {
            // Null, DBNull and values whose text is empty give an empty string; any other value
            // must be a boxed DateTime or the cast throws.
            if (date == null || date is DBNull || string.IsNullOrEmpty( date.ToString()))
                return "";
            DateTime d = (DateTime)date;
            string result = ShDate.DateToStr(d);
            // Keeps five characters from index 5. For a yyyy/MM/dd string such as 1402/07/15 that
            // gives 07/15, and a string shorter than ten characters throws.
            result = result.Substring(5, 5);
            if (isShowDayName)
            {
                // The non-breaking space keeps the day name and the date on one line.
                result = ShDate.ShortDayName(ShDate.DayOfWeek(d)) + "\u00A0" + result;
            }

            if (isShowTime)
            {
                // HH is the 24-hour clock, so 14:05 shows as 14:05.
                result = result + " " + d.ToString("HH:mm");
            }
            return result;
        }
    }
}
