/*
 * Gives data-access classes a shared base for database calls, request notifications and
 * per-session context. Every query helper sends its call through SqlHelper, using the owning
 * WorkFlowsDatabase's open transaction when there is one and its connection string otherwise, so
 * calls made inside a transaction join it. The notification helpers build Persian HTML mail bodies
 * and SMS texts from a RequestRow and an accept code. They send these through a cached workflow
 * service client whose endpoint carries the current user's identity. User and parameter-file state
 * live in the ASP.NET session, so the static properties need a live HttpContext. GetExeptionError
 * turns service failures into single-line text that is logged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Dalnoro.Common;
using Dalnoro.ServiceProxy;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions.WF;
using Dalnoro.SharedConcepts.WcfCustomization;
using Dalnoro.SharedConcepts.WorkflowDto;
using Microsoft.ApplicationBlocks.Data;
using WorkFlows.Model;
using WorkFlows.Tools;
using System.Collections;
using System.Configuration;
using System.ServiceModel;
using System.Reflection;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using System.Web;
using Dalnoro.ServiceProxy.WorkFlowServiceReference;

namespace WorkFlows.SqlDal
{
    /// <summary>
    /// Base for data-access objects. Each instance is bound to one WorkFlowsDatabase, given to the
    /// constructor, and keeps its own service client.
    /// </summary>
    public class BaseDAL
    {
        /// <summary>
        /// Lazily created service client, reused across calls and rebuilt by WFService when needed.
        /// </summary>
        private WorkFlowServiceClient _wfService;

        public CultureInfo ENUSCulture = new CultureInfo("en-US");

        /// <summary>
        /// The owner supplies Transaction and ConnectionString. Every Execute helper reads them at
        /// call time, so a transaction opened on the owner after construction is still picked up.
        /// </summary>
        public BaseDAL(WorkFlowsDatabase owner)
        {
            Database = owner;
        }

        /// <summary>
        /// Any exception from the service, faults included, is logged through GetExeptionError and
        /// reported as false rather than thrown, so callers must check the result.
        /// </summary>
        public bool SendMail(string toAddress, string subject, string body)
        {
            try
            {
                WFService.SendMail(toAddress, subject, body);
                return true;
            }
            catch (System.Exception exception)
            {
                LoggingSystem.LogError(GetExeptionError(exception));
                return false;
            }
        }

        /// <summary>
        /// Same catch, log and return-false contract as SendMail; the whole list goes out in one
        /// service call.
        /// </summary>
        public bool SendShortMessages(List<DtoShortMessageContent> smsContents)
        {
            try
            {
                WFService.SendSms(smsContents);
                return true;
            }
            catch (System.Exception exception)
            {
                LoggingSystem.LogError(GetExeptionError(exception));
                return false;
            }
        }


        /// <summary>
        /// Builds the one-sentence Persian summary: title, request number and submitter, then a
        /// date or time clause chosen by action type, then the status phrase and a period. Dates
        /// pass through ShDate.DateToStr and then ReverseDate. Action types not listed get only the
        /// title, number and submitter part plus the status. The defaults give the registration
        /// phrase and a second-person submitter.
        /// </summary>
        private static string GetRequestInfoForEmail(RequestRow request, string status = "ثبت گردید", string nameFamily = "شما")
        {
            var requestInfo = string.Format("درخواست {0} به شماره {1} توسط {2}",
                request.Title, request.RequestId, nameFamily);

            switch ((ActionEnum) request.ActionId)
            {
                case ActionEnum.Leave:
                case ActionEnum.Mission:
                case ActionEnum.Annual:
                    // Leave-like requests with no end date get no date clause at all.
                    if (request.EndDate != null)
                    {
                        // A range that starts and ends on the same day is worded as a single date
                        // lasting one day, instead of a from/to pair.
                        if (request.EndDate == request.StartDate)
                        {
                            requestInfo += " در تاریخ " +
                                           ShDate.ReverseDate(ShDate.DateToStr(request.StartDate)) + " به مدت یک روز";
                        }
                        else
                        {
                            requestInfo += " از تاریخ "
                                           + ShDate.ReverseDate(ShDate.DateToStr(request.StartDate)) + " تا تاریخ "
                                           + ShDate.ReverseDate(ShDate.DateToStr(request.EndDate.Value));
                        }
                    }
                    break;
                // These types show the start date and start hour, with no duration.
                case ActionEnum.ShiftLeave:
                case ActionEnum.EmployeeFOR:
                case ActionEnum.MaternityAlternative:
                case ActionEnum.Business:
                    requestInfo += " در تاریخ " +
                                   ShDate.ReverseDate(ShDate.DateToStr(request.StartDate)) +
                                   " و ساعت " + request.StartHour.ToTimeFormat();
                    break;
                case ActionEnum.Operational:
                case ActionEnum.WorkAtHome:
                case ActionEnum.ShortTime:
                    requestInfo += " در تاریخ " +
                                   ShDate.ReverseDate(ShDate.DateToStr(request.StartDate)) +
                                   " و ساعت " + request.StartHour.ToTimeFormat();
                    // Duration is appended only when CastInt gives a positive value, and it is
                    // formatted as a time.
                    if (request.Duration.CastInt() > 0)
                    {
                        requestInfo += " به مدت " + request.Duration.CastInt().ToTimeFormat() + " ";
                    }
                    break;
                // Overtime replaces the whole sentence, dropping the title. It always states the
                // date and duration, even a zero duration.
                case ActionEnum.OverTime:
                    requestInfo = string.Format("درخواست اضافه کار به شماره {0} توسط {1} در تاریخ {2} به مدت {3} ساعت ",
                        request.RequestId, nameFamily,
                        ShDate.ReverseDate(ShDate.DateToStr(request.StartDate)),
                        request.Duration.CastInt().ToTimeFormat());
                    break;

            }
            // Added after the switch, so every branch, OverTime included, ends with the status.
            requestInfo += " " + status + ".";
            return requestInfo;
        }

        /// <summary>
        /// Mails the requester about a decision. The accept code picks the status phrase: Revoke;
        /// Accept, split into final approval, final rejection, or still registered when
        /// isFinalApproved is null; and RejectRevoke. Final rejection and refused revocation are
        /// shown in red. The body is a right-to-left HTML table followed by the parameter file's
        /// signature, and the result is that of the plain SendMail.
        /// </summary>
        public bool SendMail(RequestRow request, bool? isFinalApproved, short acceptCode, bool isMoveUp = false)
        {
            string accessInfoStatus;
            bool isForbiddenAccess = false;

            switch ((AcceptCodeEnum)acceptCode)
            {
                case AcceptCodeEnum.Revoke:
                    accessInfoStatus = "ابطال گردید";
                    break;
                case AcceptCodeEnum.Accept:
                    if (isFinalApproved != null)
                    {
                        if (isFinalApproved.Value)
                        {
                            accessInfoStatus = "تایید گردید";
                        }
                        else
                        {
                            accessInfoStatus = "تایید نشد";
                            isForbiddenAccess = true;
                        }
                    }
                    else
                    {
                        accessInfoStatus = "ثبت گردید";
                    }

                    break;
                case AcceptCodeEnum.RejectRevoke:
                    accessInfoStatus = "ابطال نگردید";
                    isForbiddenAccess = true;
                    break;
                // Any other accept code sends nothing and returns true, so callers see no failure
                // for it.
                default:
                    return true;
            }

            // Applied after the switch, so the referral phrase replaces every status, but the red
            // flag set above is kept.
            if (isMoveUp)
            {
                accessInfoStatus = "ارجاع گردید";
            }

            // Gender is cast to GenderEnumeration: Male gets the male honorific, and any other
            // value gets the female one.
            string body = ((GenderEnumeration) request.Gender == GenderEnumeration.Male ? "جناب آقای" : "سرکار خانم") + " " + request.FullName;
            body += "<br/> با سلام و احترام <br/>";
            body += GetRequestInfoForEmail(request, accessInfoStatus);
            if (isForbiddenAccess)
            {
                body = "<div style='color:Red'>" + body + "</div>";
            }
            // Reading CurrentParamFile needs a session and may load the parameter file from the
            // database on first use.
            body =
                "<table  style='direction: rtl;float: right;font-family:tahoma'>" +
                "    <tr>          <td>" + body + "</td>    </tr>" +
                "    <tr>          <td>" + CurrentParamFile.EmailSignture + "</td>    </tr>" +
                "</table>";
            // The subject is the request title and number. Send failures come back as false.
            return SendMail(request.Email,
                string.Format("درخواست {0} به شماره {1}", request.Title, request.RequestId), body);

        }

        /// <summary>
        /// Notifies the approving manager that a request has been registered. The mail holds a
        /// Persian paragraph, with the requester's full name as submitter and a prompt to act from
        /// the cartable, and then an English paragraph in a left-to-right cell. It goes to
        /// managerInfo.Email, and errors are handled as in SendMail.
        /// </summary>
        public bool SendEmailToManager(RequestRow request, DtoWorkflowEmployeeSummaryInformation managerInfo)
        {

            byte manaagrGender = managerInfo.Gender;


            string persianBody = "جناب آقای " + managerInfo.NameFamily;
            // By default the greeting uses the male title with managerInfo.NameFamily. For a
            // female manager the title changes and the name comes from request.ManagerName.
            if (manaagrGender == (byte)GenderEnumeration.Female)
            {
                persianBody = "سرکار خانم " + request.ManagerName;
            }
            persianBody += "<br/> با سلام و احترام <br/>";
            persianBody += GetRequestInfoForEmail(request, "ثبت گردید", request.FullName);
            persianBody += "<br/> لطفا نسبت به تعیین وضعیت درخواست مذکور از طریق کارتابل اقدام فرمایید.";
            persianBody += "<br/><br/>سیستم گردش کار مجوزها";

            string englishBody = "Dear " + request.ManagerName + " <br/>" +
                                 "You have some pending requests in your DALNOROWeb portal which need to be approved or rejected." +
                                 "<br />Please open your DALNOROWeb page <br />Regards, <br />DALNOROWeb Team";

            // The right-to-left table holds the Persian text, a blank row and the English text.
            string body = "<table  style='direction: rtl;float: right;font-family:tahoma'>" +
                          "<tr><td>" + persianBody + "</td></tr>" +
                          "<tr><td><br/></td></tr>" +
                          "<tr><td style='direction: ltr' >" + englishBody + "</td></tr></table>";
            return SendMail(managerInfo.Email,
                            string.Format("درخواست {0} به شماره {1}", request.Title, request.RequestId), body);

        }

        /// <summary>
        /// Builds one SMS for the requester, addressed by EmpNo. The accept code picks both the
        /// status phrase and a subject made of an action word and the title. The outcomes match the
        /// mail path, and other codes again return true without sending. The SendSms flag is copied
        /// unchanged into the message object.
        /// </summary>
        public bool SendSms(RequestRow request, bool? isFinalApproved, short acceptCode, bool SendSms, bool isMoveUp = false)
        {

            string smsStatus, subject;
            // Environment.NewLine separates the system header, the salutation and the request
            // line.
            string delimiter = Environment.NewLine;
            string gender = (GenderEnumeration)request.Gender == GenderEnumeration.Male ? "جناب آقای" : "سرکار خانم";

            switch ((AcceptCodeEnum)acceptCode)
            {
                case AcceptCodeEnum.Revoke:
                    smsStatus = "ابطال گردید";
                    subject = "ابطال " + request.Title;
                    break;
                case AcceptCodeEnum.Accept:
                    if (isFinalApproved != null)
                    {
                        if (isFinalApproved.Value)
                        {
                            smsStatus = "تایید گردید";
                            subject = "تایید " + request.Title;
                        }
                        else
                        {
                            smsStatus = "تایید نشد";
                            subject = "عدم تایید " + request.Title;
                        }
                    }
                    else
                    {
                        smsStatus = "ثبت گردید";
                        subject = "ثبت " + request.Title;
                    }

                    break;
                case AcceptCodeEnum.RejectRevoke:
                    smsStatus = "ابطال نگردید";
                    subject = "عدم ابطال " + request.Title;
                    break;
                default:
                    return true;
            }


            // Header line, honorific with full name, then the request title and number. The switch
            // below appends the date detail and status, or clears the text.
            var messageBody = new StringBuilder(
                        string.Format("سامانه حضور و غیاب کارا{0}{1} {2}{3}درخواست {4} بشماره {5} ",
                        delimiter, gender, request.FullName, delimiter, request.Title, request.RequestId));
            switch ((ActionEnum)request.ActionId)
            {
                // EmployeeFOR and action types not listed clear the builder, so the message goes
                // out with an empty body but still carries its subject.
                case ActionEnum.EmployeeFOR:
                    messageBody.Clear();
                    break;
                case ActionEnum.MaternityAlternative:
                    messageBody.Append("در تاریخ " + request.StartDate.ToPersianDate().ReverseDate() + " " + smsStatus);
                    break;
                case ActionEnum.PlanedOverTime71:
                    messageBody.Append("برای تاریخ " + request.StartDate.ToPersianDate().ReverseDate() + " " + smsStatus);
                    break;
                case ActionEnum.ShiftLeave:
                    // Shift leave shows both start and end hours, formatted as times.
                    messageBody.Append("برای تاریخ " + request.StartDate.ToPersianDate().ReverseDate() + " از ساعت " +
                                  request.StartHour.ToTimeFormat() + " به " + request.EndHour.ToTimeFormat() + " " + smsStatus);
                    break;
                case ActionEnum.Operational:
                case ActionEnum.Business:
                case ActionEnum.WorkAtHome:
                case ActionEnum.ShortTime:
                    messageBody.Append("برای تاریخ " + request.StartDate.ToPersianDate().ReverseDate() + " ساعت " + request.StartHour.ToTimeFormat() + " " + smsStatus);
                    break;
                case ActionEnum.Leave:
                case ActionEnum.Mission:
                case ActionEnum.Annual:
                    // Without an end date nothing is appended, so the text stops after the request
                    // number and carries no status.
                    if (request.EndDate != null)
                        messageBody.Append("از تاریخ " + request.StartDate.ToPersianDate().ReverseDate() + " الی " + request.EndDate.Value.ToPersianDate().ReverseDate() + " " + smsStatus);
                    break;
                case ActionEnum.OverTime:
                    // Duration is appended as raw text here, not formatted with ToTimeFormat like
                    // the hour values.
                    messageBody.Append("برای تاریخ " + request.StartDate.ToPersianDate().ReverseDate() + " به مدت ساعت " + request.Duration + " " + smsStatus);
                    break;
                default:
                    messageBody.Clear();
                    break;
            }


            // The recipient is given only by the employee number as a string; no phone number is
            // set here.
            var smsBody = new DtoShortMessageContent
            {
                IdentifyItemsList = new List<string> { request.EmpNo.ToString() },
                MessageBody = messageBody.ToString(),
                SendSms = SendSms,
                Subject = subject
            };
            // Sent as a one-item list; a failure comes back as false from SendShortMessages.
            return SendShortMessages(new List<DtoShortMessageContent> { smsBody });
        }

        /// <summary>
        /// Overload for callers that only need the text; the status is discarded.
        /// </summary>
        public string GetExeptionError(Exception exp)
        {
            OperationResultStatus status;
            return GetExeptionError(exp, out status);
        }

        /// <summary>
        /// Turns an exception into one line of text, checking in order: a fault carrying
        /// OperationResultInformation, then any other FaultException, then the plain message. A
        /// TargetInvocationException is unwrapped one level to its inner exception for both fault
        /// checks. Only the typed fault sets operationStatus; otherwise it stays NonSpecified.
        /// </summary>
        public string GetExeptionError(Exception exp, out OperationResultStatus operationStatus)
        {
            operationStatus = OperationResultStatus.NonSpecified;

            var wfOperationResult = exp as FaultException<OperationResultInformation>;
            if (exp is TargetInvocationException)
            {
                wfOperationResult = exp.InnerException as FaultException<OperationResultInformation>;
            }

            if (wfOperationResult != null)
            {
                // Takes the first entry of Detail.Errors as the status; later entries are not
                // reported.
                operationStatus = wfOperationResult.Detail.Errors[0];
                // Tabs, line feeds and carriage returns are removed so the text fits on one log
                // line; for example "a\r\nb" becomes "ab".
                return "خطای سرویس : " + Regex.Replace(wfOperationResult.Detail.GetFullErrorMessage(), @"\t|\n|\r", "");
            }

            var fe = exp as FaultException;
            if (exp is TargetInvocationException)
            {
                fe = exp.InnerException as FaultException;
            }

            if (fe != null)
            {
                // Untyped faults keep their message unchanged, line breaks included.
                return "خطای کانال ارتباطی : " + fe.Message;
            }

            // A TargetInvocationException that wraps neither fault type falls through here and
            // reports the wrapper's own message, not the inner one.
            return "exception occurred: " + Regex.Replace(exp.Message, @"\t|\n|\r", "");

        }

        /// <summary>
        /// Builds a DataTable with one column per property of T that TypeDescriptor reports, in
        /// descriptor order, and then one row per item. Nullable properties get a column of their
        /// underlying type, because DataTable columns cannot be Nullable; null values then take the
        /// column default. An empty list gives a table with columns but no rows.
        /// </summary>
        public static DataTable ToDataTable<T>(IList<T> data)
        {
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(typeof(T));
            DataTable table = new DataTable();
            for (int i = 0; i < properties.Count; i++)
            {
                PropertyDescriptor prop = properties[i];
                if (prop.PropertyType.IsGenericType && prop.PropertyType.GetGenericTypeDefinition() == typeof(Nullable<>))
                    table.Columns.Add(prop.Name, prop.PropertyType.GetGenericArguments()[0]);
                else
                    table.Columns.Add(prop.Name, prop.PropertyType);
            }
            // One buffer is refilled for each item. Rows.Add stores the values in the new row's
            // columns, so the next item's values do not change earlier rows.
            object[] values = new object[properties.Count];
            foreach (T item in data)
            {
                for (int i = 0; i < values.Length; i++)
                    values[i] = properties[i].GetValue(item);
                table.Rows.Add(values);
            }
            return table;
        }

        public static Exception ErrorException { get; set; }

        /// <summary>
        /// Convert.ToBoolean gives false for a missing setting. An unparsable value throws
        /// FormatException, which is caught and also gives false.
        /// </summary>
        public static bool IsLoged
        {
            get
            {
                try
                {
                    return Convert.ToBoolean(ConfigurationManager.AppSettings["IsLoged"]);
                }
                catch
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Per-session user row stored under the UserData key. When the key is absent, or its
        /// string form is empty, a new empty UserActiveRow is returned rather than null. A stored
        /// object of another type makes the as-cast return null. HttpContext.Current and its
        /// session must exist.
        /// </summary>
        public static UserActiveRow CurrentUserInfo
        {
            get
            {
                if (HttpContext.Current.Session["UserData"] != null && HttpContext.Current.Session["UserData"].ToString() != "")
                    return HttpContext.Current.Session["UserData"] as UserActiveRow;

                return new UserActiveRow();
            }
            set
            {
                HttpContext.Current.Session["UserData"] = value;
            }
        }

        /// <summary>
        /// Session-cached parameter file under the CurrentParamFile key. On a miss (absent, empty
        /// string form, or another type) it is loaded through
        /// WorkFlowsDatabase.Instance.Parmfile.GetDataRow and written back to the session, so later
        /// reads in the same session skip the database.
        /// </summary>
        public static DtoParamFile CurrentParamFile
        {
            get
            {
                DtoParamFile paramfile = null;
                if (HttpContext.Current.Session["CurrentParamFile"] != null
                    && HttpContext.Current.Session["CurrentParamFile"].ToString() != "")
                {
                    paramfile = HttpContext.Current.Session["CurrentParamFile"] as DtoParamFile;
                }
                if (paramfile == null)
                {
                    paramfile = WorkFlowsDatabase.Instance.Parmfile.GetDataRow();
                    HttpContext.Current.Session["CurrentParamFile"] = paramfile;
                }

                return paramfile;

            }
            set
            {
                HttpContext.Current.Session["CurrentParamFile"] = value;
            }
        }

        /// <summary>
        /// The null-conditional makes a null parameter file give a null start date.
        /// </summary>
        public static DateTime? StartDate => CurrentParamFile?.WF_StartDate;

        /// <summary>
        /// Same parsing as IsLoged, for the SectionBudgetControl setting: missing or unparsable
        /// values give false.
        /// </summary>
        public static bool IsSectionBudgetControl
        {
            get
            {
                try
                {
                    return Convert.ToBoolean(ConfigurationManager.AppSettings["SectionBudgetControl"]);
                }
                catch
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Read from application settings on every access; nothing is cached.
        /// </summary>
        public static string SelfDBName => ConfigurationHelper.GetApplicationSettingValue<string>("SelfDBName");

        /// <summary>
        /// The current user's branch as a one-item list, with branch 1 used when CurrentUserInfo is
        /// null.
        /// </summary>
        public static List<int> BranchList => CurrentUserInfo == null
            ? new List<int> { 1 }
            : new List<int> { CurrentUserInfo.BranchCode };

        /// <summary>
        /// Owning database, set once in the constructor and read by every query helper.
        /// </summary>
        public WorkFlowsDatabase Database { get; }

        /// <summary>
        /// Builds the caller identity attached to service calls: the session user's id and
        /// username, tagged with the web workflow application type.
        /// </summary>
        private ServiceGlobalParameter GetCallParamater()
        {
            var param = new ServiceGlobalParameter();
            if (CurrentUserInfo == null)
            {
                param.UserSerial = null;
                param.Username = string.Empty;
            }
            else
            {
                param.UserSerial = CurrentUserInfo.UserId;
                param.Username = CurrentUserInfo.Username;
            }
            param.ApplicationType = ApplicationEnum.WebWorkflow;

            return param;

        }

        /// <summary>
        /// Returns the cached client, rebuilding it when needed. A new call parameter is built on
        /// each access. The client is replaced when it has no IncludeClientData behavior, when that
        /// behavior's CurrentParameter compares unequal to the new one, or when the channel is
        /// faulted. The replacement gets a new IncludeClientData carrying the fresh parameter.
        /// </summary>
        public WorkFlowServiceClient WFService
        {
            get
            {
                var parameter = GetCallParamater();
                if (_wfService == null)
                {
                    _wfService = new WorkFlowServiceClient();
                    _wfService.ChannelFactory.Endpoint.Behaviors.Add(new IncludeClientData(parameter));
                }
                else
                {
                    var currentParam = _wfService.ChannelFactory.Endpoint.Behaviors.Find<IncludeClientData>();
                    if (currentParam == null || currentParam.CurrentParameter != parameter
                        || _wfService.State == CommunicationState.Faulted)
                    {
                        // The old client is closed (or aborted when faulted) before a new one is
                        // created, so the new behaviour carries the current user's identity.
                        if (_wfService.State == CommunicationState.Faulted)
                            _wfService.Abort();
                        else
                            _wfService.Close();
                        _wfService = null;

                        _wfService = new WorkFlowServiceClient();
                        _wfService.ChannelFactory.Endpoint.Behaviors.Add(new IncludeClientData(parameter));
                    }
                }
                return _wfService;
            }
        }

        /// <summary>
        /// Read through Database on every access, so a transaction begun or ended on the owner
        /// affects the very next call.
        /// </summary>
        private SqlTransaction Transaction => Database.Transaction;

        private string ConnectionString => Database.ConnectionString;

        /// <summary>
        /// Each Execute helper follows one rule. With an open transaction, the call runs on the
        /// transaction's connection and commits or rolls back with it. Otherwise SqlHelper opens a
        /// connection from the connection string just for this call. This overload passes the
        /// parameter values by position to the named stored procedure.
        /// </summary>
        public int ExecuteNonQuery(string spName, params object[] parameterValues)
        {
            if (Transaction != null)
            {
                return SqlHelper.ExecuteNonQuery(Transaction, spName, parameterValues);
            }
            return SqlHelper.ExecuteNonQuery(ConnectionString, spName, parameterValues);
        }

        /// <summary>
        /// Runs text or a procedure with no parameters; returns the affected-row count.
        /// </summary>
        public int ExecuteNonQuery(CommandType commandType, string commandText)
        {
            if (Transaction != null)
                return SqlHelper.ExecuteNonQuery(Transaction, commandType, commandText);
            return SqlHelper.ExecuteNonQuery(ConnectionString, commandType, commandText);
        }

        /// <summary>
        /// Same routing, with explicit SqlParameter objects.
        /// </summary>
        public int ExecuteNonQuery(CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            if (Transaction != null)
                return SqlHelper.ExecuteNonQuery(Transaction, commandType, commandText, commandParameters);
            return SqlHelper.ExecuteNonQuery(ConnectionString, commandType, commandText, commandParameters);
        }

        /// <summary>
        /// Without a transaction, SqlHelper opens the connection and the returned reader owns it.
        /// The caller must dispose the reader to close that connection.
        /// </summary>
        public SqlDataReader ExecuteReader(string spName, params object[] parameterValues)
        {
            if (Transaction != null)
                return SqlHelper.ExecuteReader(Transaction, spName, parameterValues);
            return SqlHelper.ExecuteReader(ConnectionString, spName, parameterValues);
        }

        /// <summary>
        /// Reader over a command with explicit parameters, with the same transaction routing and
        /// disposal duty.
        /// </summary>
        public SqlDataReader ExecuteReader(
            CommandType commandType,
            string commandText,
            params SqlParameter[] commandParameters)
        {
            if (Transaction != null)
            {
                return SqlHelper.ExecuteReader(Transaction, commandType, commandText, commandParameters);
            }
            return SqlHelper.ExecuteReader(ConnectionString, commandType, commandText, commandParameters);
        }

        public SqlDataReader ExecuteReader(
            CommandType commandType,
            string commandText)
        {
            if (Transaction != null)
                return SqlHelper.ExecuteReader(Transaction, commandType, commandText);
            return SqlHelper.ExecuteReader(ConnectionString, commandType, commandText);
        }

        /// <summary>
        /// Returns only the first result table, or an empty DataTable when none comes back. When
        /// Condition.ExperesionSection is set, the table has rows and the SEC_NO column check
        /// passes, rows are filtered with DataTable.Select using that expression. The result is a
        /// copy holding just the matching rows, or an empty table when none match.
        /// </summary>
        public DataTable ExecuteDataTable(string spName, params object[] parameterValues)
        {
            DataSet ds;
            if (Transaction != null)
            {
                ds = SqlHelper.ExecuteDataset(Transaction, spName, parameterValues);
                if (ds != null && ds.Tables.Count > 0)
                {
                    if (!string.IsNullOrEmpty(Condition.ExperesionSection) && ds.Tables[0].Rows.Count > 0 &&
                        ds.Tables[0].Columns.IndexOf("SEC_NO") > 0)
                    {
                        // CopyToDataTable throws on an empty row array, so the Length check picks
                        // an empty table first.
                        var foundRows = ds.Tables[0].Select(Condition.ExperesionSection);
                        return foundRows.Length == 0 ? new DataTable() : foundRows.CopyToDataTable();
                    }
                    return ds.Tables[0];
                }
                return new DataTable();
            }
            ds = SqlHelper.ExecuteDataset(ConnectionString, spName, parameterValues);
            if (ds != null && ds.Tables.Count > 0)
            {
                if (!string.IsNullOrEmpty(Condition.ExperesionSection) && ds.Tables[0].Rows.Count > 0 &&
                    ds.Tables[0].Columns.IndexOf("SEC_NO") > 0)
                {
                    var foundRows = ds.Tables[0].Select(Condition.ExperesionSection);
                    return foundRows.Length == 0 ? new DataTable() : foundRows.CopyToDataTable();
                }
                return ds.Tables[0];
            }
            return new DataTable();
        }

        /// <summary>
        /// Unlike the other two overloads, this one applies no section filter and returns null, not
        /// an empty table, when no table comes back.
        /// </summary>
        public DataTable ExecuteDataTable(CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            DataSet ds;
            if (Transaction != null)
            {
                ds = SqlHelper.ExecuteDataset(Transaction, commandType, commandText, commandParameters);
                if (ds != null && ds.Tables.Count > 0)
                    return ds.Tables[0];
                return null;
            }
            ds = SqlHelper.ExecuteDataset(ConnectionString, commandType, commandText, commandParameters);
            if (ds != null && ds.Tables.Count > 0)
                return ds.Tables[0];
            return null;
        }

        /// <summary>
        /// Same section filtering and empty-table fallback as the stored-procedure overload, for
        /// commands given as text or procedure name without parameters.
        /// </summary>
        public DataTable ExecuteDataTable(
            CommandType commandType,
            string commandText)
        {
            DataSet ds;
            if (Transaction != null)
            {
                ds = SqlHelper.ExecuteDataset(Transaction, commandType, commandText);
                if (ds != null && ds.Tables.Count > 0)
                {
                    if (!string.IsNullOrEmpty(Condition.ExperesionSection) && ds.Tables[0].Rows.Count > 0 &&
                        ds.Tables[0].Columns.IndexOf("SEC_NO") > 0)
                    {
                        var foundRows = ds.Tables[0].Select(Condition.ExperesionSection);
                        return foundRows.Length == 0 ? new DataTable() : foundRows.CopyToDataTable();
                    }
                    return ds.Tables[0];
                }
                return new DataTable();
            }
            ds = SqlHelper.ExecuteDataset(ConnectionString, commandType, commandText);
            if (ds != null && ds.Tables.Count > 0)
            {
                if (!string.IsNullOrEmpty(Condition.ExperesionSection) && ds.Tables[0].Rows.Count > 0 &&
                    ds.Tables[0].Columns.IndexOf("SEC_NO") > 0)
                {
                    var foundRows = ds.Tables[0].Select(Condition.ExperesionSection);
                    return foundRows.Length == 0 ? new DataTable() : foundRows.CopyToDataTable();
                }
                return ds.Tables[0];
            }
            return new DataTable();
        }


        /// <summary>
        /// First row of the first table, or null when there is no table or no row. Extra rows are
        /// ignored and no section filter is applied.
        /// </summary>
        public DataRow ExecuteDataRow(string spName, params object[] parameterValues)
        {
            DataSet ds;
            if (Transaction != null)
            {
                ds = SqlHelper.ExecuteDataset(Transaction, spName, parameterValues);
                if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                    return ds.Tables[0].Rows[0];
                return null;
            }
            ds = SqlHelper.ExecuteDataset(ConnectionString, spName, parameterValues);
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                return ds.Tables[0].Rows[0];
            return null;
        }

        /// <summary>
        /// Same first-row-or-null rule for a command with explicit parameters.
        /// </summary>
        public DataRow ExecuteDataRow(
            CommandType commandType,
            string commandText,
            params SqlParameter[] commandParameters)
        {
            DataSet ds;
            if (Transaction != null)
            {
                ds = SqlHelper.ExecuteDataset(Transaction, commandType, commandText, commandParameters);
                if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                    return ds.Tables[0].Rows[0];
                return null;
            }
            ds = SqlHelper.ExecuteDataset(ConnectionString, commandType, commandText, commandParameters);
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                return ds.Tables[0].Rows[0];
            return null;
        }

        public DataRow ExecuteDataRow(
            CommandType commandType,
            string commandText)
        {
            DataSet ds;
            if (Transaction != null)
            {
                ds = SqlHelper.ExecuteDataset(Transaction, commandType, commandText);
                if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                    return ds.Tables[0].Rows[0];
                return null;
            }
            ds = SqlHelper.ExecuteDataset(ConnectionString, commandType, commandText);
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                return ds.Tables[0].Rows[0];
            return null;
        }

        /// <summary>
        /// Returns every result table unfiltered, unlike ExecuteDataTable.
        /// </summary>
        public DataSet ExecuteDataset(string spName, params object[] parameterValues)
        {
            if (Transaction != null)
                return SqlHelper.ExecuteDataset(Transaction, spName, parameterValues);
            return SqlHelper.ExecuteDataset(ConnectionString, spName, parameterValues);
        }

        public DataSet ExecuteDataset(
            CommandType commandType,
            string commandText,
            params SqlParameter[] commandParameters)
        {
            if (Transaction != null)
            {
                return SqlHelper.ExecuteDataset(Transaction, commandType, commandText, commandParameters);
            }
            return SqlHelper.ExecuteDataset(ConnectionString, commandType, commandText, commandParameters);
        }

        public DataSet ExecuteDataset(
            CommandType commandType,
            string commandText)
        {
            if (Transaction != null)
                return SqlHelper.ExecuteDataset(Transaction, commandType, commandText);
            return SqlHelper.ExecuteDataset(ConnectionString, commandType, commandText);
        }

        /// <summary>
        /// Returns whatever SqlHelper reads from the first column of the first row, with the same
        /// transaction routing.
        /// </summary>
        public object ExecuteScalar(string spName, params object[] parameterValues)
        {
            if (Transaction != null)
                return SqlHelper.ExecuteScalar(Transaction, spName, parameterValues);
            return SqlHelper.ExecuteScalar(ConnectionString, spName, parameterValues);
        }

        public object ExecuteScalar(CommandType commandType, string commandText)
        {
            if (Transaction != null)
                return SqlHelper.ExecuteScalar(Transaction, commandType, commandText);
            return SqlHelper.ExecuteScalar(ConnectionString, commandType, commandText);
        }

        /// <summary>
        /// Doubles every closing bracket, so a name placed inside [...] cannot end the bracket
        /// early; null becomes empty. For example, a]b becomes a]]b, which gives [a]]b].
        /// </summary>
        private static string QuoteIdentifier(string name)
        {
            return (name ?? string.Empty).Replace("]", "]]");
        }

        public string GetDesc(string fldDesc, string tableName, string fldCode, string fldCodeValue)
        {
            var sqlCommand = "select ltrim(rtrim([" + QuoteIdentifier(fldDesc) + "])) from [" + QuoteIdentifier(tableName) + "] " +
                             "where [" + QuoteIdentifier(fldCode) + "]=@fldCodeValue";

            var codeParameter = new SqlParameter("@fldCodeValue", fldCodeValue ?? string.Empty);
            if (Transaction != null)
                return Convert.ToString(SqlHelper.ExecuteScalar(Transaction, CommandType.Text, sqlCommand, codeParameter));
            return Convert.ToString(SqlHelper.ExecuteScalar(ConnectionString, CommandType.Text, sqlCommand, codeParameter));
        }

        /// <summary>
        /// Runs WF_PagingData with tables, sort, page number, page size, fields and filter; pk is
        /// only the fallback sort. The first result table holds the page rows, and the second holds
        /// TotalPages, copied into totalPages (0 when DBNull). Any exception, including a missing
        /// second table, returns null with totalPages set to 0.
        /// </summary>
        public DataTable GetPagingData(string tables, string pk, string sort, int pageNumber, int pageSize,
                                       string fields, string filter, ref int totalPages)
        {

            try
            {
                // A set section expression is joined to the caller's filter with AND before the
                // procedure runs.
                if (!string.IsNullOrEmpty(Condition.ExperesionSection))
                    filter += " AND " + Condition.ExperesionSection;

                if (StringMethods.IsNullOrEmpty(sort))
                {
                    sort = pk;
                }

                var result = ExecuteDataset("WF_PagingData", tables, sort,
                                            pageNumber, pageSize, fields, filter);
                totalPages = result.Tables[1].Rows[0]["TotalPages"] is DBNull ? 0 : Convert.ToInt32(result.Tables[1].Rows[0]["TotalPages"]);

                return result.Tables[0];
            }
            catch
            {
                totalPages = 0;
                return null;
            }
        }

        /// <summary>
        /// Grid status label: null gives the under-review label, true the approved label and false
        /// the rejected label. A referral count above zero appends the referred label. Words are
        /// joined with no-break spaces so a label does not wrap. For example, (false, 3) gives the
        /// rejected label followed by the referred label, and (null, DBNull) gives only the
        /// under-review label.
        /// </summary>
        public static string SetIsFinalApprovedTitle(bool? isFinalApprove, object moveupCnt)
        {
            var result = isFinalApprove == null ? "درحال\u00A0بررسی"
                : isFinalApprove.Value ? "تایید\u00A0شده"
                : "رد\u00A0شده";

            // IsNotDbNull is checked first, so Convert.ToInt32 never receives DBNull.
            if (moveupCnt.IsNotDbNull() && Convert.ToInt32(moveupCnt) > 0)
            {
                result += " ارجاع\u00A0شده";
            }

            return result;
        }
    }
}
