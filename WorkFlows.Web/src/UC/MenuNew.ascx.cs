/*
 * Decides which accordion panes and links of the side menu a user sees, using the role flags in
 * MC.UserData, parameter-file switches and the request actions granted in the database. It then
 * labels request links with pending counts and opens the pane that holds the current page. On
 * first load the calls run in a fixed order. SetMenu hides every request link and sets panes by
 * role, SetAccessByAction turns granted links back on, SetKartableCount rewrites labels and may
 * show the taker pane, and SetMenuIndex searches only the panes left visible. Postbacks run only
 * the four hiding lines in Page_Load.
 */
using System;
using System.Linq;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using AjaxControlToolkit;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.WorkflowDefinitions;
using WorkFlows.SqlDal;
using ActionEnum = Dalnoro.SharedConcepts.DalnoroDefinitions.WF.ActionEnum;

namespace WorkFlows.Web.UC
{
    public class NewMenu : BaseUCRequest
    {
        /// <summary>
        /// SetMenuIndex scans its visible panes in order to pick the pane to open.
        /// </summary>
        protected Accordion MyAccordion;
        protected AccordionPane MenuAdmin_System;
        protected HtmlAnchor Menu_Settings;
        protected HtmlAnchor Menu_SetPermission;
        protected HtmlAnchor Menu_ChangeEmployeesPassword;
        protected HtmlAnchor Menu_SetAccessEmp;
        protected HtmlAnchor Menu_SetAccessEmpPerCards;
        protected HtmlAnchor Menu_ManageParallelApprove;
        protected HtmlAnchor Menu_ManageSignature;
        protected HtmlAnchor Menu_VehicleType;
        protected HtmlAnchor Menu_PrintSetting;
        protected HtmlAnchor Menu_ManageNews;
        protected HtmlAnchor Menu_EzReason;
        protected AccordionPane MenuAdmin_Manager;
        protected HtmlAnchor Menu_InsertManagers;
        protected HtmlAnchor Menu_Substitute;
        protected HtmlAnchor Menu_Conferment;
        protected HtmlAnchor Menu_LimitManager;
        protected HtmlAnchor Menu_SetAccessManager;
        protected HtmlAnchor Menu_ManagerHaveInProgress;
        protected AccordionPane MenuAdmin_Supervisor;
        protected HtmlAnchor Menu_EmployeeRole6;
        protected HtmlAnchor Menu_EmpRoleAccess6;
        protected AccordionPane MenuAdmin_PrintViewer;
        protected HtmlAnchor Menu_EmployeeRole5;
        protected HtmlAnchor Menu_EmpRoleAccess5;
        protected AccordionPane MenuAdmin_Warden;
        protected HtmlAnchor Menu_EmployeeRole4;
        protected HtmlAnchor Menu_EmpRoleAccess4;
        protected AccordionPane MenuAdmin_SpecialKartabl;
        protected HtmlAnchor Menu_EmployeeRole2;
        protected HtmlAnchor Menu_EmpRoleAccess2;
        protected HtmlAnchor Menu_LimitSpecialKartabl;
        protected AccordionPane MenuAdmin_Report;
        protected HtmlAnchor Menu_RPTTurnoverManager;
        protected HtmlAnchor Menu_RPTChartRequestForSections;
        protected HtmlAnchor Menu_RPTRequest;
        protected HtmlAnchor Menu_RPTRequestByEmp;
        protected HtmlAnchor Menu_RPTLog;
        protected HtmlAnchor Menu_RPTRemoveAcceptedRequestByDalnoro;
        protected HtmlAnchor Menu_RPTOverTime;
        protected AccordionPane MenuEmployee_MenuManger;
        protected HtmlAnchor Menu_RequestsList0;
        /// <summary>
        /// Like Menu_TakerKartable, this is a generic control rather than an anchor, and
        /// SetKartableCount rewrites its InnerText with the pending count.
        /// </summary>
        protected HtmlGenericControl Menu_RequestsList;
        protected AccordionPane MenuEmployee_MenuTaker;
        protected HtmlAnchor Menu_TakerKartable0;
        protected HtmlGenericControl Menu_TakerKartable;
        protected AccordionPane MenuPub_ShowDateFile;
        protected HtmlAnchor Menu_ShowDateFile;
        protected AccordionPane MenuPub_WardenControl;
        protected HtmlAnchor Menu_WardenControl;
        protected AccordionPane MenuPub_OverAndInOut;
        protected HtmlAnchor Menu_OverAndInOut;
        protected AccordionPane MenuEmployee_ManageRequest;
        protected HtmlAnchor Menu_DailyRequest;
        protected HtmlAnchor Menu_DailyDuty;
        protected HtmlAnchor Menu_TimeLeave;
        protected HtmlAnchor Menu_TimeDuty;
        protected HtmlAnchor Menu_LeaveAdditionRequest;
        protected HtmlAnchor Menu_OvertimeRequest;
        protected HtmlAnchor Menu_OvertimeOutOfCardRequest;
        protected HtmlAnchor Menu_ShowDateFilePerEmp;
        protected HtmlAnchor Menu_ForgottenInOutRequest;
        protected HtmlAnchor Menu_InOutCorrectionRequest;
        protected HtmlAnchor Menu_InOutTypeCorrectionRequest;
        protected HtmlAnchor Menu_ShiftReplaceRequest;
        protected HtmlAnchor Menu_VisitorRequest;
        protected HtmlAnchor Menu_InOutRequest;
        protected HtmlAnchor Menu_RequestsArchive0;
        protected HtmlAnchor Menu_RequestsArchive1;
        protected HtmlAnchor Menu_DifrenceRequest;
        protected HtmlAnchor Menu_PrintViewer;
        protected AccordionPane MenuEmployee_RequestsDone;
        protected HtmlAnchor Manu_RequestsList1;
        protected AccordionPane MenuEmployee_Conferment;
        protected HtmlAnchor Menu_Conferment1;
        protected AccordionPane MenuEmployee_Substitute;
        protected HtmlAnchor Menu_Substitute1;

        protected void Page_Load(object sender, EventArgs e)
        {
            // These four are hidden on every request. SetMenu reassigns Menu_DifrenceRequest and
            // MenuEmployee_Conferment on first load, while nothing in this class shows
            // Menu_SetAccessEmpPerCards or Menu_ManageNews again.
            Menu_SetAccessEmpPerCards.Visible = false;
            Menu_DifrenceRequest.Visible = false;
            Menu_ManageNews.Visible = false;
            MenuEmployee_Conferment.Visible = false;

            // Menu state is built only on first load. SetMenuIndex comes last because it reads the
            // pane visibility that the other two calls set.
            if (IsPostBack)
                return;
            SetMenu();
            SetKartableCount();
            SetMenuIndex();
        }

        /// <summary>
        /// Opens the accordion pane that holds the link for the current page, matching the link ID
        /// "Menu_" plus the page name.
        /// </summary>
        private void SetMenuIndex()
        {
            // Page.ToString() gives the page's type name. For a name like
            // ASP.src_limitmanager_aspx, the split gives ASP.src, limitmanager and aspx, and the
            // second-to-last piece, limitmanager, is the page name. A name with no underscore
            // makes the index -1 and throws.
            var lastSegment = Page.ToString().Split('_');
            var pageName = lastSegment[lastSegment.Length - 2];

            // Only the text between the first and second '=' is appended. So requests with id=3
            // becomes requests3, and a query a=1&b=2 adds "1&b".
            var queryString = Page.ClientQueryString;
            if (queryString.IsNotNullOrEmpty())
            {
                pageName += queryString.Split('=')[1];
            }

            // Any page name containing limitmanager, with or without a query suffix, is matched as
            // insertmanagers, so the pane holding Menu_InsertManagers opens.
            if (pageName.Contains("limitmanager"))
            {
                pageName = "insertmanagers";
            }

            // Only visible panes are searched, and i counts positions in this filtered list, not
            // in MyAccordion.Panes.
            var visibleAccordionPanes =
                MyAccordion.Panes.Where(c => c.Visible == true).ToList();
            for (var i = 0; i < visibleAccordionPanes.Count; i++)
            {
                foreach (Control a in visibleAccordionPanes[i].Controls)
                {
                    // FindControl is called on each child of a pane, and the first pane where any
                    // child finds the Menu_ link wins. If none does, SelectedIndex keeps its
                    // previous value.
                    if (a.FindControl("Menu_" + pageName) == null)
                    {
                        continue;
                    }

                    MyAccordion.SelectedIndex = i;
                    return;
                }
            }
        }

        /// <summary>
        /// Queries all pending counts once, passing the employee number, StartDate as an OLE
        /// Automation date string, and PersNo. It then rebuilds each request link's label from
        /// fixed text plus its count. Every label is reset before a count is appended, so calling
        /// this again does not stack suffixes.
        /// </summary>
        public void SetKartableCount()
        {
            // Without a start date or a positive employee number, the labels keep their markup
            // text and the taker pane keeps the visibility SetMenu gave it.
            if (!MC.StartDate.HasValue || MC.UserData.EmpNo <= 0)
                return;

            var rCount =
                WorkFlowsDatabase.Instance.Requests.GetSubmitCount(
                    MC.UserData.EmpNo.ToString(),MC.StartDate.Value.ToOADate().ToString(),MC.UserData.PersNo);

            // The manager label shows requests and cancellations together: RequestCount 3 and
            // CancelCount 2 give "( 5 )", and with both at zero no suffix is added. The label is
            // touched only when the pane is visible.
            if (MenuEmployee_MenuManger.Visible)
            {
                Menu_RequestsList.InnerText = "\u00A0 کارتابل من ";
                if (rCount.RequestCount > 0 || rCount.CancelCount > 0)
                {
                    Menu_RequestsList.InnerText += "( " + (rCount.RequestCount + rCount.CancelCount) + " )";
                }
            }

            // Each request link follows one pattern: fixed text, then " (n)" only when its count
            // is above zero, so DailyLeaveCount 4 appends " (4)". The visibility of these links is
            // not changed here.
            Menu_DailyRequest.InnerText = "مرخصی روزانه";
            if (rCount.DailyLeaveCount > 0)
            {
                Menu_DailyRequest.InnerText += " (" + rCount.DailyLeaveCount + ")";
            }
            Menu_DailyDuty.InnerText = "ماموریت روزانه";
            if (rCount.DailyDutyCount > 0)
            {
                Menu_DailyDuty.InnerText += " (" + rCount.DailyDutyCount + ")";
            }

            Menu_TimeLeave.InnerText = "مرخصی ساعتی";
            if (rCount.TimeLeaveCount > 0)
            {
                Menu_TimeLeave.InnerText += " (" + rCount.TimeLeaveCount + ")";
            }
            Menu_TimeDuty.InnerText = "ماموریت ساعتی";
            if (rCount.TimeDutyCount > 0)
            {
                Menu_TimeDuty.InnerText += " (" + rCount.TimeDutyCount + ")";
            }

            Menu_LeaveAdditionRequest.InnerText = "افزایش مرخصی";
            if (rCount.IncDecCount > 0)
            {
                Menu_LeaveAdditionRequest.InnerText += " (" + rCount.IncDecCount + ")";
            }

            Menu_OvertimeRequest.InnerText = "اضافه کار روزانه";
            if (rCount.OverTimeCount > 0)
            {
                Menu_OvertimeRequest.InnerText += " (" + rCount.OverTimeCount + ")";
            }
            Menu_OvertimeOutOfCardRequest.InnerText = "اضافه کار خارج ار کارت";
            if (rCount.OverTimeOutOfCardCount > 0)
            {
                Menu_OvertimeOutOfCardRequest.InnerText += " (" + rCount.OverTimeOutOfCardCount + ")";
            }

            Menu_ForgottenInOutRequest.InnerText = "ورود و خروج فراموش شده";
            if (rCount.ForgetCount > 0)
            {
                Menu_ForgottenInOutRequest.InnerText += " (" + rCount.ForgetCount + ")";
            }
            Menu_InOutCorrectionRequest.InnerText = "اصلاح ورود و خروج";
            if (rCount.InOutEditCount > 0)
            {
                Menu_InOutCorrectionRequest.InnerText += " (" + rCount.InOutEditCount + ")";
            }
            Menu_InOutTypeCorrectionRequest.InnerText = "اضافه کار تردد";
            if (rCount.TypeInOutEditCount > 0)
            {
                Menu_InOutTypeCorrectionRequest.InnerText += " (" + rCount.TypeInOutEditCount + ")";
            }
            Menu_ShiftReplaceRequest.InnerText = "جابجایی در گروه";
            if (rCount.ReplaceShiftCount > 0)
            {
                Menu_ShiftReplaceRequest.InnerText += " (" + rCount.ReplaceShiftCount + ")";
            }
            

            // Visibility of the taker pane depends only on TakerCount and is set after SetMenu, so
            // it overrides the admin branch's hiding. A count of 1 shows the pane and zero hides
            // it.
            Menu_TakerKartable.InnerText = "تایید جانشینی و ارباب رجوع";
            if (rCount.TakerCount > 0)
            {
                Menu_TakerKartable.InnerText += " (" + rCount.TakerCount + ")";
                MenuEmployee_MenuTaker.Visible = true;
            }
            else
                MenuEmployee_MenuTaker.Visible = false;
        }

        /// <summary>
        /// Starts from a fixed baseline: employee panes shown, every request link and public pane
        /// hidden. It then layers admin panes, role-based panes for users with an employee number,
        /// and finally action grants. The baseline matters because SetAccessByAction can only
        /// switch links on.
        /// </summary>
        private void SetMenu()
        {
            MenuEmployee_MenuManger.Visible = true;
            MenuEmployee_ManageRequest.Visible = true;
            MenuEmployee_Substitute.Visible = true;
            MenuEmployee_Conferment.Visible = true;
            Menu_LeaveAdditionRequest.Visible = false;
            Menu_OvertimeRequest.Visible = false;
            Menu_OvertimeOutOfCardRequest.Visible = false;
            Menu_ShiftReplaceRequest.Visible = false;
            Menu_VisitorRequest.Visible = false;
            Menu_TimeDuty.Visible = false;
            Menu_TimeLeave.Visible = false;
            Menu_DailyDuty.Visible = false;
            Menu_DailyRequest.Visible = false;
            Menu_InOutCorrectionRequest.Visible = false;
            Menu_InOutTypeCorrectionRequest.Visible = false;
            Menu_ForgottenInOutRequest.Visible = false;
            MenuPub_ShowDateFile.Visible = false;
            Menu_PrintViewer.Visible = false;
            Menu_InOutRequest.Visible = false;
            Menu_RequestsArchive0.Visible = false;
            Menu_RequestsArchive1.Visible = false;
            MenuEmployee_RequestsDone.Visible = false;
            MenuPub_WardenControl.Visible = false;
            MenuPub_OverAndInOut.Visible = false;
            Menu_ShowDateFilePerEmp.Visible = false;

            // Admins get every admin pane plus the warden and in/out panes. The taker pane is
            // hidden here, but SetKartableCount may show it again.
            if (MC.UserData.IsAdmin)
            {
                MenuEmployee_MenuTaker.Visible = false;
                AdminMenuSetVisible(true);
                MenuPub_WardenControl.Visible = true;
                MenuPub_OverAndInOut.Visible = true;

                // When a WKF cookie is present, the change-password link stays hidden even for
                // admins.
                if (Request.Cookies["WKF"] != null)
                {
                    Menu_ChangeEmployeesPassword.Visible = false;
                }
            }
            else
                AdminMenuSetVisible(false);
            // Employee-specific menus need a positive employee number. Zero or a negative number
            // falls to the else branch, which hides all four employee panes.
            if (MC.UserData.EmpNo > 0)
            {
                Menu_DifrenceRequest.Visible = false;
                Menu_PrintViewer.Visible = MC.UserData.IsSentencePrinter;
                Menu_RequestsArchive0.Visible = true;
                Menu_RequestsArchive1.Visible = true;
                // The manager pane opens for any of five kartable roles. The substitute,
                // conferment and finished-requests panes depend on it, and the first two also need
                // a non-null Manager with the matching permission.
                MenuEmployee_MenuManger.Visible = MC.UserData.IsManager
                                                  || MC.UserData.IsSpecialKrtabl
                                        	          || MC.UserData.IsSubstitute
                                        	          || MC.UserData.IsParallelKartabl
                                        	          || MC.UserData.IsParallelSectionKartabl;
                MenuEmployee_Substitute.Visible = MenuEmployee_MenuManger.Visible
                                                  && MC.UserData.Manager != null && MC.UserData.Manager.SetSubstitute;
                MenuEmployee_Conferment.Visible = MenuEmployee_MenuManger.Visible
                                                  && MC.UserData.Manager != null && MC.UserData.Manager.SetConferment;
                MenuEmployee_RequestsDone.Visible = MenuEmployee_MenuManger.Visible;

                MenuPub_ShowDateFile.Visible = true;

                // The difference-request link needs manager or conferment rights and the
                // WF_UnautorizedRequest switch in the current parameter file. If either is false,
                // the link stays hidden.
                Menu_DifrenceRequest.Visible = MC.UserData.IsManager || MC.UserData.IsConferment;
                if (Menu_DifrenceRequest.Visible)
                    Menu_DifrenceRequest.Visible = MC.CurrentParamFile.WF_UnautorizedRequest;

                // Admins keep the warden panes set in the admin branch. Other users get the warden
                // pane only with IsWarden, and the in/out pane also needs IsShowOverAndInOut.
                if (!MC.UserData.IsAdmin)
                {
                    if (MC.UserData.IsWarden)
                    {
                        MenuPub_WardenControl.Visible = true;
                        MenuPub_OverAndInOut.Visible = MC.UserData.IsShowOverAndInOut;
                    }
                    else
                    {
                        MenuPub_WardenControl.Visible = false;
                        MenuPub_OverAndInOut.Visible = false;
                    }
                }
                // Runs after the baseline has hidden all request links, so only granted actions
                // reappear.
                SetAccessByAction();
            }
            else
            {
                MenuEmployee_MenuManger.Visible = false;
                MenuEmployee_ManageRequest.Visible = false;
                MenuEmployee_Substitute.Visible = false;
                MenuEmployee_Conferment.Visible = false;
            }
        }

        /// <summary>
        /// Shows or hides all seven admin panes together. The parallel-approve link is shown only
        /// when the panes are shown and the WF_ParallelApprove switch is on.
        /// </summary>
        private void AdminMenuSetVisible(bool visible)
        {
            MenuAdmin_Manager.Visible = visible;
            MenuAdmin_Report.Visible = visible;
            MenuAdmin_Supervisor.Visible = visible;
            MenuAdmin_PrintViewer.Visible = visible;
            MenuAdmin_Warden.Visible = visible;
            MenuAdmin_System.Visible = visible;
            MenuAdmin_SpecialKartabl.Visible = visible;
            if (visible)
            {
                Menu_ManageParallelApprove.Visible = MC.CurrentParamFile.WF_ParallelApprove;
            }
            else
            {
                Menu_ManageParallelApprove.Visible = false;
            }
        }

        /// <summary>
        /// Shows the request links for each action the database grants the user. Clerical users
        /// read grants by role from a WF_ActionID column, and everyone else reads grants by
        /// employee number from an ActionId column. Rows only switch links on, so duplicate rows
        /// change nothing and unknown action values fall through the switch.
        /// </summary>
        private void SetAccessByAction()
        {
            if (MC.UserData.EmpNo > 0)
            {
                if (MC.UserData.IsClerical)
                {
                    var actions =
                        WorkFlowsDatabase.Instance.WFEmpNotAccessCards.GetRequestActionsByEmpNoAndRole(
                            MC.UserData.EmpNo, RoleEnumeration.Clerical);
                    foreach (var row in actions.Rows)
                    {
                        // A DBNull action id makes Convert.ToInt16 throw InvalidCastException.
                        switch ((ActionEnum)Convert.ToInt16(((System.Data.DataRow)row)["WF_ActionID"]))
                        {
                            case ActionEnum.DailyLeave:
                                Menu_DailyRequest.Visible = true;
                                break;
                            case ActionEnum.DailyDuty:
                                Menu_DailyDuty.Visible = true;
                                break;
                            case ActionEnum.TimeLeave:
                                Menu_TimeLeave.Visible = true;
                                break;
                            case ActionEnum.InOutRequest:
                                Menu_InOutRequest.Visible = true;
                                break;
                            case ActionEnum.InOutCorrection:
                                Menu_InOutCorrectionRequest.Visible = true;
                                break;
                            case ActionEnum.InOutTypeCorrection:
                                Menu_InOutTypeCorrectionRequest.Visible = true;
                                break;
                            case ActionEnum.OverTime:
                                Menu_OvertimeRequest.Visible = true;
                                break;
                            case ActionEnum.OverTimeOutOfCard:
                                Menu_OvertimeOutOfCardRequest.Visible = true;
                                break;
                            case ActionEnum.ShiftReplace:
                                Menu_ShiftReplaceRequest.Visible = true;
                                break;
                            case ActionEnum.Visitor:
                                Menu_VisitorRequest.Visible = true;
                                break;
                            case ActionEnum.LeaveAddition:
                                Menu_LeaveAdditionRequest.Visible = true;
                                break;
                            case ActionEnum.ForgottenInOut:
                                Menu_ForgottenInOutRequest.Visible = true;
                                break;
                            case ActionEnum.TimeDuty:
                                Menu_TimeDuty.Visible = true;
                                break;
                            case ActionEnum.ShowDailyWork:
                                MenuPub_ShowDateFile.Visible = true;
                                break;
                        }
                    }
                }
                else
                {
                    var actions =
                        WorkFlowsDatabase.Instance.WFEmpNotAccessCards.GetRequestActionsByEmpNo(MC.UserData.EmpNo);
                    foreach (var row in actions.Rows)
                    {
                        // Same mapping as the clerical branch, read from the ActionId column.
                        switch ((ActionEnum)Convert.ToInt16(((System.Data.DataRow)row)["ActionId"]))
                        {
                            case ActionEnum.DailyLeave:
                                Menu_DailyRequest.Visible = true;
                                break;
                            case ActionEnum.DailyDuty:
                                Menu_DailyDuty.Visible = true;
                                break;
                            case ActionEnum.TimeLeave:
                                Menu_TimeLeave.Visible = true;
                                break;
                            case ActionEnum.InOutRequest:
                                Menu_InOutRequest.Visible = true;
                                break;
                            case ActionEnum.InOutCorrection:
                                Menu_InOutCorrectionRequest.Visible = true;
                                break;
                            case ActionEnum.InOutTypeCorrection:
                                Menu_InOutTypeCorrectionRequest.Visible = true;
                                break;
                            case ActionEnum.OverTime:
                                Menu_OvertimeRequest.Visible = true;
                                break;
                            case ActionEnum.OverTimeOutOfCard:
                                Menu_OvertimeOutOfCardRequest.Visible = true;
                                break;
                            case ActionEnum.ShiftReplace:
                                Menu_ShiftReplaceRequest.Visible = true;
                                break;
                            case ActionEnum.Visitor:
                                Menu_VisitorRequest.Visible = true;
                                break;
                            case ActionEnum.LeaveAddition:
                                Menu_LeaveAdditionRequest.Visible = true;
                                break;
                            case ActionEnum.ForgottenInOut:
                                Menu_ForgottenInOutRequest.Visible = true;
                                break;
                            case ActionEnum.TimeDuty:
                                Menu_TimeDuty.Visible = true;
                                break;
                            case ActionEnum.ShowDailyWork:
                                MenuPub_ShowDateFile.Visible = true;
                                break;
                        }
                    }
                }
            }
            // IsUniq is checked last, so it hides the shift-replace link even when an action grant
            // showed it.
            if (MC.UserData.IsUniq)
            {
                Menu_ShiftReplaceRequest.Visible = false;
            }
        }
    }


}
