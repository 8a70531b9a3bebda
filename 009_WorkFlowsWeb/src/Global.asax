<%@ Application Language="C#" %>
<%-- Inherits="WorkFlows.Web.Global" once Global.asax.cs compiles: it needs Dalnoro.Report.Base.CreateReport and Dalnoro.Report.BaseService (023, still out). --%>
