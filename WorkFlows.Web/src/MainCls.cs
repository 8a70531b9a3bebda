/*
 * Base page that keeps per-user state in the ASP.NET session, decides which pages a user may open,
 * and wraps request inserts and deletes with SignalR refresh signals. Most properties read a
 * session key and treat a missing value, or one whose ToString is empty, as absent; the parameter
 * file, calendar, logo and valid card types are then loaded from WorkFlowsDatabase.Instance and
 * cached in the session. UserData drives the access rules: CheckAccessPage reads its role flags
 * and, for request pages, calls GetWCTByAction, which filters the ValidWFCardType table loaded for
 * UserData.EmpNo. RequestInsert and RequestDelete call the data layer first and push kartableCount
 * to clients only when the returned result is positive.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions.WF;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using MD.PersianDateTime;
using Microsoft.AspNet.SignalR;
using WorkFlows.Model;
using WorkFlows.SqlDal;
using WorkFlows.Web.Helpers.SignalR;


namespace WorkFlows.Web
{

    /// <summary>
    /// Pages inherit from this class, so every property below reads and writes the current user's
    /// Session; values persist across requests until overwritten or the session ends.
    /// </summary>
    public class MainCls : Page
    {

        /// <summary>
        /// Lazily cached parameter-file row; assigning null clears the cache so the next read
        /// reloads it from the database.
        /// </summary>
        public DtoParamFile CurrentParamFile
        {
            get
            {
                DtoParamFile _currentParamFile = null;
                // A stored value whose ToString is empty counts as missing, the same test used by
                // every session-backed property here.
                if (Session["CurrentParamFile"] != null && Session["CurrentParamFile"].ToString() != "")
                {
                    _currentParamFile = Session["CurrentParamFile"] as DtoParamFile;
                }
                if (_currentParamFile == null)
                {
                    // If GetDataRow returns null, null is cached and every later read queries the
                    // database again, which is why StartDate still checks for null.
                    _currentParamFile = WorkFlowsDatabase.Instance.Parmfile.GetDataRow();
                    Session["CurrentParamFile"] = _currentParamFile;
                }
                return _currentParamFile;
            }
            set
            {
                Session["CurrentParamFile"] = value;
            }
        }

        /// <summary>
        /// Calendar rows loaded once per session for a Persian-year range around the current year
        /// and reused until the setter replaces them.
        /// </summary>
        public List<DtoCalendarStandardFormat> ThreeYearCalender
        {
            get
            {
                List<DtoCalendarStandardFormat> lst = null;
                if (Session["ThreeYearCalender"] != null && Session["ThreeYearCalender"].ToString() != "")
                {
                    lst = Session["ThreeYearCalender"] as List<DtoCalendarStandardFormat>;
                }
                if (lst == null)
                {
                    // The range runs from the first day of last Persian year to the first day of
                    // next year; with the current year 1403, sd is 1402/1/1 and ed is 1404/1/1.
                    PersianDateTime sd = new PersianDateTime(PersianDateTime.Now.Year - 1, 1, 1);
                    PersianDateTime ed = new PersianDateTime(PersianDateTime.Now.Year + 1, 1, 1);
                    lst = WorkFlowsDatabase.Instance.Calendar.GetList(sd, ed);
                    Session["ThreeYearCalender"] = lst;
                }
                return lst;
            }
            set
            {
                Session["ThreeYearCalender"] = value;
            }
        }

        /// <summary>
        /// Company logo bytes, fetched from the parameter file on first use and then kept in the
        /// session.
        /// </summary>
        public byte[] CompanyLogo
        {
            get
            {
                byte[] c = null;
                if (Session["CompanyLogo"] != null && Session["CompanyLogo"].ToString() != "")
                {
                    c = Session["CompanyLogo"] as byte[];
                }
                if (c == null)
                {
                    c = WorkFlowsDatabase.Instance.Parmfile.GetCompanyLogo();
                    Session["CompanyLogo"] = c;
                }
                return c;
            }
            set
            {
                Session["CompanyLogo"] = value;
            }
        }

        public static int GetFileVer(Assembly currentApplication)
        {
            try
            {
                if (currentApplication == null)
                {
                    // A null argument falls back to the assembly that contains this class.
                    currentApplication = Assembly.GetExecutingAssembly();
                }
                // Indexing [0] throws when the attribute is absent; the catch below turns that,
                // and any non-numeric or oversized version string, into 0.
                var sver = ((AssemblyFileVersionAttribute)currentApplication.GetCustomAttributes(typeof(AssemblyFileVersionAttribute), false)[0]).Version;
                return sver == "" ? 0 : Convert.ToInt32(sver.Replace(".", ""));

            }
            catch { return 0; }

        }

        /// <summary>
        /// Never returns null for a missing entry: a fresh UserActiveRow stands in, so callers can
        /// read EmpNo and the role flags without a null check.
        /// </summary>
        public UserActiveRow UserData
        {
            get
            {
                if (Session["UserData"] != null && Session["UserData"].ToString() != "")
                    return Session["UserData"] as UserActiveRow;
                // A fresh row is expected to have EmpNo 0 and no role flags, so CheckAccessPage
                // and IsSessionActive treat it as not logged in.
                return new UserActiveRow();
            }
            set
            {
                Session["UserData"] = value;
            }
        }

        /// <summary>
        /// True for admins regardless of EmpNo, otherwise only when EmpNo is positive; any
        /// exception while reading the session yields false.
        /// </summary>
        public bool IsSessionActive
        {
            get
            {
                try
                {
                    // UserData can still be null here when the session holds an object of another
                    // type, because the "as" cast then returns null.
                    if (UserData == null) { return false; }
                    if (UserData.IsAdmin) { return true; }
                    return UserData != null && UserData.EmpNo > 0;
                }
                catch { return false; }
            }
        }

        /// <summary>
        /// Card types the current employee may use, loaded on first read with
        /// GetValid(UserData.EmpNo) and cached; a different user must reset it through the setter,
        /// or the cached table stays in use.
        /// </summary>
        public DataTable ValidWFCardType
        {
            get
            {
                if (Session["ValidWFCardType"] != null && Session["ValidWFCardType"].ToString() != "")
                    return Session["ValidWFCardType"] as DataTable;
                Session["ValidWFCardType"] = WorkFlowsDatabase.Instance.WFCardType.GetValid(UserData.EmpNo);
                return (DataTable)Session["ValidWFCardType"];
            }
            set
            {
                Session["ValidWFCardType"] = value;
            }
        }

        /// <summary>
        /// Defaults to 1 when nothing is stored; a stored value must convert to Int32.
        /// </summary>
        public int AppVersion
        {
            get
            {
                if (Session["appVersion"] != null && Session["appVersion"].ToString() != "")
                    return Convert.ToInt32(Session["appVersion"]);
                return 1;
            }
            set
            {
                Session["appVersion"] = value;
            }
        }

        /// <summary>
        /// Stored as long but read back through Convert.ToInt32, so only values within Int32 range
        /// can be read; defaults to 1.
        /// </summary>
        public long ZaltavelSerial
        {
            get
            {
                if (Session["ZaltavelSerial"] != null && Session["ZaltavelSerial"].ToString() != "")
                    return Convert.ToInt32(Session["ZaltavelSerial"]);
                return 1;
            }
            set
            {
                Session["ZaltavelSerial"] = value;
            }
        }

        /// <summary>
        /// Same read pattern as ZaltavelSerial: Int32 conversion on read, default 1.
        /// </summary>
        public long WorFlowSerial
        {
            get
            {
                if (Session["WorFlowSerial"] != null && Session["WorFlowSerial"].ToString() != "")
                    return Convert.ToInt32(Session["WorFlowSerial"]);
                return 1;
            }
            set
            {
                Session["WorFlowSerial"] = value;
            }
        }

        /// <summary>
        /// Defaults to false; a stored value must convert to Boolean, such as true or "True".
        /// </summary>
        public bool IsUseCookie
        {
            get
            {
                if (Session["IsUseCookie"] != null && Session["IsUseCookie"].ToString() != "")
                    return Convert.ToBoolean(Session["IsUseCookie"]);
                return false;
            }
            set
            {
                Session["IsUseCookie"] = value;
            }
        }

        /// <summary>
        /// Defaults to 0 when nothing is stored.
        /// </summary>
        public int CodePlace
        {
            get
            {
                if (Session["CodePlace"] != null && Session["CodePlace"].ToString() != "")
                {
                    return Convert.ToInt32(Session["CodePlace"]);
                }
                return 0;
            }
            set
            {
                Session["CodePlace"] = value;
            }
        }

        /// <summary>
        /// Read-only view of WF_StartDate from the cached parameter file, or null when no parameter
        /// row could be loaded.
        /// </summary>
        public DateTime? StartDate
        {
            get
            {
                if (CurrentParamFile != null)
                {
                    return CurrentParamFile.WF_StartDate;
                }
                return null;
            }
        }

        /// <summary>
        /// Employee list kept between postbacks; null when nothing has been stored.
        /// </summary>
        public ListItemCollection SelectEmp
        {
            get
            {
                if (Session["SelectEmp"] != null && Session["SelectEmp"].ToString() != "")
                    return Session["SelectEmp"] as ListItemCollection;
                return null;
            }
            set
            {
                Session["SelectEmp"] = value;
            }
        }

        /// <summary>
        /// Returns normally when access is granted and calls Response.Redirect to NotAccess.aspx
        /// when it is not; Redirect(url) ends the response, so no later line of this method runs
        /// after it.
        /// </summary>
        public void CheckAccessPage(Page basePage)
        {
            //اگر کاربر لاگین نمی باشد
            if (UserData.EmpNo <= 0 && !UserData.IsAdmin)
                return;


            //نام صفحه را بدست می آوریم
            string[] pageName = basePage.GetType().Name.Split('_');
            // The page class name must contain an underscore, or the index is -1 and this line
            // throws; for a type named requestslist_aspx the split gives requestslist and aspx, so
            // name is requestslist.
            string name = pageName[pageName.Length - 2];
            switch (name)
            {
                // These pages are open to every logged-in user without further checks.
                case "changelogin":
                case "takerkartable":
                case "requestsarchive":
                case "chart":
                case "notaccess":
                case "default":
                    return;

                // Administration and report pages: only admins pass, everyone else is redirected.
                case "changeemployeespassword":
                case "emproleaccess":
                case "employeemgr":
                case "employeeprintviewer":
                case "employeerole":
                case "ezreason":
                case "insertmanagers":
                case "insertprintviewer":
                case "insertusers":
                case "limitmanager":
                case "limitspecialkartabl":
                case "managenews":
                case "managesignature":
                case "manageparallelapprove":
                case "managerhaveinprogress":
                case "accesstimegroup":
                case "printsetting":
                case "rptchartrequestforsections":
                case "rptchartturnoverrequest":
                case "rptovertime":
                case "rptremoveacceptedrequestbykara":
                case "rptrequest":
                case "rptrequestbyemp":
                case "rptturnovermanager":
                case "rptlog":
                case "setaccessemppercards":
                case "setaccessemp":
                case "setaccessmanager":
                case "setaccesswarden":
                case "setempemgr":
                case "setpermission":
                case "settings":
                case "vehicletype":
                case "usersections":
                case "usersaccesstimegroup":
                    if (UserData.IsAdmin)
                    {
                        return;
                    }

                    basePage.Response.Redirect("~/NotAccess.aspx");

                    break;

                // Open to admins and managers only.
                case "conferment":
                    if (UserData.IsAdmin || UserData.IsManager)
                    {
                        return;
                    }

                    basePage.Response.Redirect("~/NotAccess.aspx");
                    break;

                // Admins who are not wardens see these pages directly; wardens are further limited
                // by their role 4 settings, and Single throws if that role is absent or appears
                // twice.
                case "overandinout":
                case "wardencontrol":
                    //اگر بازرس می باشد
                    if (UserData.IsWarden || UserData.IsAdmin)
                    {
                        //اگر کاربر بازرس نیست باید صفحه را نمایش دهیم
                        if (UserData.IsWarden == false)
                            break;
                        //بدست آوردن اطلاعات نقش کاربر
                        var cArole = UserData.EmployeeRoles.Single(c => c.RoleId.Equals(4));
                        //اگر صفحه فراخوانده شده مربوط به گزارش های اضافه کاری می باشد اجازه دسترسی به کاربر نمی دهیم
                        if (pageName[pageName.Length - 2] == "overandinout" && cArole.ShowOvers == false)
                            basePage.Response.Redirect("~/NotAccess.aspx");
                        // A warden not bound to shift hours is allowed at any time.
                        if (cArole.JustShift == false)
                            break;
                        // With no shift record for the employee, access is allowed.
                        var startEnd = WorkFlowsDatabase.Instance.Users.GetStartTimeAndEndTimeByEmp(UserData.EmpNo);
                        if (startEnd == null)
                            break;
                        TimeSpan start;
                        // A failed parse leaves the TimeSpan at zero, which moves that end of the
                        // window to midnight.
                        TimeSpan.TryParse(startEnd.ShiftStartTime.ToTimeFormat(), out start);
                        TimeSpan end;
                        TimeSpan.TryParse(startEnd.ShiftEndTime.ToTimeFormat(), out end);
                        // A window with start <= end is same-day, so 08:00–16:00 admits 10:30;
                        // otherwise it crosses midnight, so 22:00–06:00 admits 23:00 and 05:00 but
                        // rejects 12:00.
                        if (start <= end
                                ? DateTime.Now.TimeOfDay >= start && DateTime.Now.TimeOfDay <= end
                                : DateTime.Now.TimeOfDay >= start || DateTime.Now.TimeOfDay <= end)
                            break;
                        // Outside the shift window the warden is sent to NotAccess.aspx with a MSG
                        // query text that includes the current time.
                        basePage.Response.Redirect("~/NotAccess.aspx?MSG=شما مجاز به استفاده از سیستم در ساعت  " + DateTime.Now.ToShortTimeString() +
                                                   " نمی باشید.بازرس");
                    }
                    else
                    {
                        basePage.Response.Redirect("~/NotAccess.aspx");
                    }
                    break;

                // Every non-warden passes; wardens are redirected.
                case "control":
                    if (UserData.IsWarden)
                        basePage.Response.Redirect("~/NotAccess.aspx");
                    break;

                // Any one of the five kartable or substitute roles is enough to open this list.
                case "requestslist":
                    //اگر کاربر مدیر،موضوعی یا جانشین نباشد اجازه دسترسی به صفحه را ندارد
                    if (!UserData.IsManager && !UserData.IsSpecialKrtabl && !UserData.IsSubstitute && !UserData.IsParallelKartabl && !UserData.IsParallelSectionKartabl)
                        basePage.Response.Redirect("~/NotAccess.aspx");
                    break;

                case "printviewer":
                    if (!UserData.IsSentencePrinter)
                        basePage.Response.Redirect("~/NotAccess.aspx");
                    break;

                case "difrencerequest":
                    //اگر کاربر مدیر یا صورتجلسه نباشد اجازه دسترسی به صفحه را ندارد
                    if (!UserData.IsManager && !UserData.IsConferment)
                        basePage.Response.Redirect("~/NotAccess.aspx");
                    break;

                case "showdatefileperemp":
                    //اگر کاربر مدیر یا جانشین نباشد اجازه دسترسی به صفحه را ندارد
                    if (!UserData.IsManager && !UserData.IsSubstitute)
                        basePage.Response.Redirect("~/NotAccess.aspx");
                    break;

                case "parallelapprovelist":
                    //اگر کارتابل موازی نباشد اجازه دسترسی به صفحه را ندارد
                    if (!UserData.IsParallelKartabl && !UserData.IsParallelSectionKartabl)
                        basePage.Response.Redirect("~/NotAccess.aspx");
                    break;

                // Each request-form page is allowed only when the card type for its action grants
                // permission; clerical users pass whenever such a card type exists for them.
                case "dailyrequest":
                    if (GetWCTByAction(ActionEnum.DailyLeave).IsPermission == false)
                    {
                        basePage.Response.Redirect("~/NotAccess.aspx");
                    }
                    break;

                case "dailyduty":
                    if (GetWCTByAction(ActionEnum.DailyDuty).IsPermission == false)
                    {
                        basePage.Response.Redirect("~/NotAccess.aspx");
                    }
                    break;

                case "timeleave":
                    if (GetWCTByAction(ActionEnum.TimeLeave).IsPermission == false)
                    {
                        basePage.Response.Redirect("~/NotAccess.aspx");
                    }
                    break;

                case "inoutcorrectionrequest":
                    if (GetWCTByAction(ActionEnum.InOutCorrection).IsPermission == false)
                    {
                        basePage.Response.Redirect("~/NotAccess.aspx");
                    }
                    break;

                case "overtimerequest":
                    if (GetWCTByAction(ActionEnum.OverTime).IsPermission == false)
                    {
                        basePage.Response.Redirect("~/NotAccess.aspx");
                    }
                    break;

                case "shiftreplacerequest":
                    if (GetWCTByAction(ActionEnum.ShiftReplace).IsPermission == false)
                    {
                        basePage.Response.Redirect("~/NotAccess.aspx");
                    }
                    break;

                case "leaveadditionrequest":
                    if (GetWCTByAction(ActionEnum.LeaveAddition).IsPermission == false)
                    {
                        basePage.Response.Redirect("~/NotAccess.aspx");
                    }
                    break;

                case "forgotteninoutrequest":
                    if (GetWCTByAction(ActionEnum.ForgottenInOut).IsPermission == false)
                    {
                        basePage.Response.Redirect("~/NotAccess.aspx");
                    }
                    break;

                case "timeduty":
                    if (GetWCTByAction(ActionEnum.TimeDuty).IsPermission == false)
                    {
                        basePage.Response.Redirect("~/NotAccess.aspx");
                    }
                    break;

                case "inoutrequest":
                    if (GetWCTByAction(ActionEnum.InOutRequest).IsPermission == false)
                    {
                        basePage.Response.Redirect("~/NotAccess.aspx");
                    }
                    break;

                case "overtimeoutofcardrequest":
                    if (GetWCTByAction(ActionEnum.OverTimeOutOfCard).IsPermission == false)
                    {
                        basePage.Response.Redirect("~/NotAccess.aspx");
                    }
                    break;

                case "substitute":
                    //اگر مدیر یا ادمین نباشد اجازه دسترسی به صفحه را ندارد
                    if (!UserData.IsAdmin && !UserData.IsManager)
                        basePage.Response.Redirect("~/NotAccess.aspx");
                    break;

                // Only an employee number is needed; admins without a positive EmpNo are
                // redirected.
                case "showdatefile":
                    {
                        if (UserData.EmpNo <= 0)
                        {
                            basePage.Response.Redirect("~/NotAccess.aspx");
                        }
                        break;
                    }
                // Needs both a real employee number and permission for the InOutTypeCorrection
                // action.
                case "inouttypecorrectionrequest":
                    {
                        if (UserData.EmpNo <= 0 || GetWCTByAction(ActionEnum.InOutTypeCorrection).IsPermission == false)
                        {
                            basePage.Response.Redirect("~/NotAccess.aspx");
                        }
                        break;
                    }
                case "visitorrequest":
                    if (GetWCTByAction(ActionEnum.Visitor).IsPermission == false)
                    {
                        basePage.Response.Redirect("~/NotAccess.aspx");
                    }
                    break;
                // Any page not listed above is denied, so a new page must get a case here or
                // non-admins and admins alike are redirected.
                default:
                    basePage.Response.Redirect("~/NotAccess.aspx");
                    break;
            }
        }

        /// <summary>
        /// Looks up the card type for an action in the user's valid card types and returns a
        /// default WFCardTypeRow when the table is empty or has no matching row.
        /// </summary>
        public WFCardTypeRow GetWCTByAction(ActionEnum ae)
        {
            var wcr = new WFCardTypeRow();
            // Each use of ValidWFCardType goes through the session getter, which loads the table
            // on first access.
            if (ValidWFCardType == null || ValidWFCardType.Rows.Count <= 0)
                return wcr;
            // The filter is built from the enum's integer value; with an action value of 3 it
            // reads "WF_ActionID=3", and only the first matching row is used.
            DataRow[] dr = ValidWFCardType.Select("WF_ActionID=" + ((int)ae));
            if (dr.Length == 0)
                return wcr;

            wcr = new WFCardTypeRow(dr[0]);
            // Clerical users get permission on any card type found, whatever the row says; with no
            // matching row they fall back to the default row.
            if (UserData.IsClerical)
            {
                wcr.IsPermission = true;
            }
            return wcr;
        }

        /// <summary>
        /// Same lookup keyed by card number, with IsPermission explicitly false when nothing
        /// matches; unlike GetWCTByAction, clerical users get no override.
        /// </summary>
        public WFCardTypeRow GetWCTByCardNo(int cardNo)
        {
            if (ValidWFCardType == null || ValidWFCardType.Rows.Count <= 0)
                return new WFCardTypeRow() { IsPermission = false };
            DataRow[] dr = ValidWFCardType.Select("Card_No=" + cardNo);
            if (dr.Length == 0)
                return new WFCardTypeRow() { IsPermission = false };

            // When several rows share the card number, the first one returned by Select wins.
            return new WFCardTypeRow(dr[0]);
        }

        /// <summary>
        /// Returns a new empty DtoSoftwareInformation when nothing is stored, without caching it in
        /// the session.
        /// </summary>
        public DtoSoftwareInformation SoftwareInformation
        {
            get
            {
                if (Session["SoftwareInformation"] != null && Session["SoftwareInformation"].ToString() != "")
                {
                    return Session["SoftwareInformation"] as DtoSoftwareInformation;
                }
                return new DtoSoftwareInformation();
            }
            set
            {
                Session["SoftwareInformation"] = value;
            }
        }

        /// <summary>
        /// Static, so it is shared by all sessions and requests in the application, not kept per
        /// user.
        /// </summary>
        public static String UrlAuthority { get; set; }

        /// <summary>
        /// Inserts a request through the data layer, which fills logId and reqSerial by ref, and
        /// returns the data layer's result, positive on success.
        /// </summary>
        public int RequestInsert(int empNo, Int16 cardNo, ActionEnum actionE, DateTime startDate, double submittedByEmployeeId, int operationId, string duration = null,
            DateTime? endDate = null, string description = null, int? startHour = null, int? endHour = null,
            StatusEnum status = StatusEnum.Unknown, IoStatusEnum ioStatus = IoStatusEnum.Unknown, string source = null, string distination = null,
            Int16? deviceWent = null, Int16? deviceBack = null, bool? locationStatus = null, double? transferCost = null, int? takerEmpNo = null, bool isFirstTimeShift = false,
            string misionTools = "", string misionTamin = "",
            int? ezReasonId = null, string reserveText1 = null, int? mamCntr1 = null, int? mamCntr2 = null)
        {
            int logId = 0;
            int reqSerial = 0;
            int result = WorkFlowsDatabase.Instance.Requests.Insert(ref logId, ref reqSerial, empNo, cardNo, actionE, startDate,
                submittedByEmployeeId, operationId, duration, endDate, description, startHour, endHour,
                status, ioStatus, source, distination, deviceWent, deviceBack, locationStatus, transferCost, takerEmpNo, isFirstTimeShift, misionTools, misionTamin, ezReasonId, reserveText1,
                mamCntr1, mamCntr2);

            // Signals go out only after a successful insert, so clients never refresh for a failed
            // one.
            if (result > 0)
            {
                //ارسال سیگنال به مدیرم
                var context = GlobalHost.ConnectionManager.GetHubContext<BaseHub>();
                // The connection id is looked up with reqSerial as the key; the client registered
                // under that key is told to refresh its kartable count, and a missing key leaves
                // cId null and skips the call.
                BaseHub.EmpNoAndConnectionId.TryGetValue(reqSerial, out string cId);
                if (cId != null)
                    context.Clients.Client(cId).kartableCount();
                // The submitting user is also signalled so their own kartable count updates.
                BaseHub.EmpNoAndConnectionId.TryGetValue(UserData.EmpNo, out string cId2);
                if (cId2 != null)
                    context.Clients.Client(cId2).kartableCount();
            }
            return result;
        }

        /// <summary>
        /// Deletes a request and returns the data layer's result; on a positive result it writes a
        /// log entry and sends kartable refresh signals.
        /// </summary>
        public int RequestDelete(int requestId, HttpRequest httpRequest)
        {
            int result = WorkFlowsDatabase.Instance.Requests.Delete(requestId);
            if (result > 0)
            {
                {
                    // Without an HttpRequest no log entry is written, but the signals below are
                    // still sent; the log detail has the form "WF_RequestsDelete :
                    // 12;ip:...;host=...".
                    if (httpRequest != null)
                        WorkFlowsDatabase.Instance.Log.Insert("حذف درخواست", httpRequest.Url.LocalPath,
                            UserData.EmpNo,
                            "WF_RequestsDelete : " + requestId + ";ip:" + httpRequest.UserHostAddress + ";host=" +
                            httpRequest.UserHostName);
                }
                var context = GlobalHost.ConnectionManager.GetHubContext<BaseHub>();
                // The returned result itself is the lookup key, so the client registered under
                // that value gets the refresh signal.
                BaseHub.EmpNoAndConnectionId.TryGetValue(result, out string cId);
                if (cId != null)
                    context.Clients.Client(cId).kartableCount();
                BaseHub.EmpNoAndConnectionId.TryGetValue(UserData.EmpNo, out string cId2);
                if (cId2 != null)
                    context.Clients.Client(cId2).kartableCount();
            }
            return result;
        }

        /// <summary>
        /// Sends a kartable refresh to the connection registered for empNo; nothing happens when
        /// that employee has no connection entry.
        /// </summary>
        public void SendSignal(int empNo)
        {
            var context = GlobalHost.ConnectionManager.GetHubContext<BaseHub>();
            BaseHub.EmpNoAndConnectionId.TryGetValue(empNo, out string cId);
            if (cId != null)
                context.Clients.Client(cId).kartableCount();
        }
    }
}
