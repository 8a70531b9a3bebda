<%@ Control Language="C#" AutoEventWireup="true" Inherits="WorkFlows.Web.UC.NewMenu" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="AjaxControlToolkit" TagPrefix="ajaxco" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="WorkFlows.Web" TagPrefix="web" %>
<div>
<ajaxco:Accordion ID="MyAccordion" runat="server" />
<ajaxco:AccordionPane ID="MenuAdmin_System" runat="server" />
<a id="Menu_Settings" runat="server"></a>
<a id="Menu_SetPermission" runat="server"></a>
<a id="Menu_ChangeEmployeesPassword" runat="server"></a>
<a id="Menu_SetAccessEmp" runat="server"></a>
<a id="Menu_SetAccessEmpPerCards" runat="server"></a>
<a id="Menu_ManageParallelApprove" runat="server"></a>
<a id="Menu_ManageSignature" runat="server"></a>
<a id="Menu_VehicleType" runat="server"></a>
<a id="Menu_PrintSetting" runat="server"></a>
<a id="Menu_ManageNews" runat="server"></a>
<a id="Menu_EzReason" runat="server"></a>
<ajaxco:AccordionPane ID="MenuAdmin_Manager" runat="server" />
<a id="Menu_InsertManagers" runat="server"></a>
<a id="Menu_Substitute" runat="server"></a>
<a id="Menu_Conferment" runat="server"></a>
<a id="Menu_LimitManager" runat="server"></a>
<a id="Menu_SetAccessManager" runat="server"></a>
<a id="Menu_ManagerHaveInProgress" runat="server"></a>
<ajaxco:AccordionPane ID="MenuAdmin_Supervisor" runat="server" />
<a id="Menu_EmployeeRole6" runat="server"></a>
<a id="Menu_EmpRoleAccess6" runat="server"></a>
<ajaxco:AccordionPane ID="MenuAdmin_PrintViewer" runat="server" />
<a id="Menu_EmployeeRole5" runat="server"></a>
<a id="Menu_EmpRoleAccess5" runat="server"></a>
<ajaxco:AccordionPane ID="MenuAdmin_Warden" runat="server" />
<a id="Menu_EmployeeRole4" runat="server"></a>
<a id="Menu_EmpRoleAccess4" runat="server"></a>
<ajaxco:AccordionPane ID="MenuAdmin_SpecialKartabl" runat="server" />
<a id="Menu_EmployeeRole2" runat="server"></a>
<a id="Menu_EmpRoleAccess2" runat="server"></a>
<a id="Menu_LimitSpecialKartabl" runat="server"></a>
<ajaxco:AccordionPane ID="MenuAdmin_Report" runat="server" />
<a id="Menu_RPTTurnoverManager" runat="server"></a>
<a id="Menu_RPTChartRequestForSections" runat="server"></a>
<a id="Menu_RPTRequest" runat="server"></a>
<a id="Menu_RPTRequestByEmp" runat="server"></a>
<a id="Menu_RPTLog" runat="server"></a>
<a id="Menu_RPTRemoveAcceptedRequestByDalnoro" runat="server"></a>
<a id="Menu_RPTOverTime" runat="server"></a>
<ajaxco:AccordionPane ID="MenuEmployee_MenuManger" runat="server" />
<a id="Menu_RequestsList0" runat="server"></a>
<div id="Menu_RequestsList" runat="server"></div>
<ajaxco:AccordionPane ID="MenuEmployee_MenuTaker" runat="server" />
<a id="Menu_TakerKartable0" runat="server"></a>
<div id="Menu_TakerKartable" runat="server"></div>
<ajaxco:AccordionPane ID="MenuPub_ShowDateFile" runat="server" />
<a id="Menu_ShowDateFile" runat="server"></a>
<ajaxco:AccordionPane ID="MenuPub_WardenControl" runat="server" />
<a id="Menu_WardenControl" runat="server"></a>
<ajaxco:AccordionPane ID="MenuPub_OverAndInOut" runat="server" />
<a id="Menu_OverAndInOut" runat="server"></a>
<ajaxco:AccordionPane ID="MenuEmployee_ManageRequest" runat="server" />
<a id="Menu_DailyRequest" runat="server"></a>
<a id="Menu_DailyDuty" runat="server"></a>
<a id="Menu_TimeLeave" runat="server"></a>
<a id="Menu_TimeDuty" runat="server"></a>
<a id="Menu_LeaveAdditionRequest" runat="server"></a>
<a id="Menu_OvertimeRequest" runat="server"></a>
<a id="Menu_OvertimeOutOfCardRequest" runat="server"></a>
<a id="Menu_ShowDateFilePerEmp" runat="server"></a>
<a id="Menu_ForgottenInOutRequest" runat="server"></a>
<a id="Menu_InOutCorrectionRequest" runat="server"></a>
<a id="Menu_InOutTypeCorrectionRequest" runat="server"></a>
<a id="Menu_ShiftReplaceRequest" runat="server"></a>
<a id="Menu_VisitorRequest" runat="server"></a>
<a id="Menu_InOutRequest" runat="server"></a>
<a id="Menu_RequestsArchive0" runat="server"></a>
<a id="Menu_RequestsArchive1" runat="server"></a>
<a id="Menu_DifrenceRequest" runat="server"></a>
<a id="Menu_PrintViewer" runat="server"></a>
<ajaxco:AccordionPane ID="MenuEmployee_RequestsDone" runat="server" />
<a id="Manu_RequestsList1" runat="server"></a>
<ajaxco:AccordionPane ID="MenuEmployee_Conferment" runat="server" />
<a id="Menu_Conferment1" runat="server"></a>
<ajaxco:AccordionPane ID="MenuEmployee_Substitute" runat="server" />
<a id="Menu_Substitute1" runat="server"></a>
<web:MainCls ID="_mc" runat="server" />
</div>
