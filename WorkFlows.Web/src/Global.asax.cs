/*
 * Sets up the shared report library's static settings once, when the web application starts: the
 * folder for report and theme files, the company name printed on reports, no cap on rendered page
 * size, and the application the shared services act for. Every other lifecycle handler is empty.
 */
using Dalnoro.SharedConcepts;
using DalnoroDefinitions = Dalnoro.SharedConcepts.DalnoroDefinitions;
using System;
using System.Web;
using System.Web.Security;
using System.ServiceModel.Activation;
using System.Web.Routing;
using System.Web.SessionState;
using WorkFlows.Model;
using Dalnoro.Report.Base;
using System.IO;
using Dalnoro.Report;

namespace WorkFlows.Web
{
    /// <summary>
    /// ASP.NET binds these handlers by their names, so renaming one silently stops it from running.
    /// </summary>
    public class Global : System.Web.HttpApplication
    {
        /// <summary>
        /// Runs once per application domain before the first request is served, so every report
        /// built later sees these values.
        /// </summary>
        protected void Application_Start(object sender, EventArgs e)
        {
            // Reports and themes are read from the same folder.
            Dalnoro.Report.Base.CreateReport.DirectoryReportPath = string.Format("WFReports{0}ReportsContents", Path.DirectorySeparatorChar);
            Dalnoro.Report.Base.CreateReport.DirectoryThemesPath = string.Format("WFReports{0}ReportsContents", Path.DirectorySeparatorChar);
            Dalnoro.Report.Base.CreateReport.CompanyName = "شرکت نمونه";

            // Removes the limit on rendered page size.
            BaseService.MaxRenderPageSize = int.MaxValue;

            // Sets the application identifier for the shared report services.
            BaseService.Application = DalnoroDefinitions.ApplicationEnum.WebWorkflow;
        }

        protected void Session_Start(object sender, EventArgs e)
        {

        }

        protected void Application_BeginRequest(object sender, EventArgs e)
        {

        }

        protected void Application_AuthenticateRequest(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Being empty, unhandled errors fall through to ASP.NET's default handling.
        /// </summary>
        protected void Application_Error(object sender, EventArgs e)
        {

        }

        protected void Session_End(object sender, EventArgs e)
        {

        }

        protected void Application_End(object sender, EventArgs e)
        {

        }

    }
}
