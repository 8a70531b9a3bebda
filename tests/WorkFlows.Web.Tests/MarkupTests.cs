using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Web;
using Xunit;

namespace WorkFlows.Web.Tests
{
    /// <summary>The site as ASP.NET builds it from its markup.</summary>
    public class MarkupTests
    {
        [Fact]
        public void LoginWithAnEmptyUserNameShowsItsMessage()
        {
            var site = SiteHost.Start();
            var page = site.Run("Login.aspx", null);
            // The view state from the first run is posted back. Its presence makes the second run
            // a postback, so the login button's handler runs.
            var viewState = Regex.Match(page, "id=\"__VIEWSTATE\" value=\"([^\"]*)\"").Groups[1].Value;
            // %24 is "$", the separator in the controls' unique IDs. User name and password are
            // both empty.
            page = site.Run("Login.aspx", "__VIEWSTATE=" + HttpUtility.UrlEncode(viewState) + "&login1%24RTxt_UserName=&login1%24RTxt_Pass=&login1%24BtnLogin=");
            Assert.Contains("<span id=\"login1_lblErr\">نام کاربری یا رمز عبور نا معتبر می باشد</span>", page);
        }

        // Handlers that no control of their page can raise (README 009 says why): grid-row buttons
        // whose template the page does not hold, and controls their page's declarations lack.
        private static readonly string[] Unwired =
        {
            "Admin.UC.ChangeEmployeesPassword.BtnOk_Click", "Employee.UC.TakerKartable.BtnDecision_Click",
            "Employee.UC.Requests.BtnSelectRequest_Click", "Employee.UC.Requests.BtnFlow_Click", "Employee.UC.Requests.BtnShowIdea_Click",
            "Employee.UC.Requests.BtnFilterDate_Click", "Employee.Conferment.BtnRefresh_Click", "Employee.Conferment.BtnAdd_Click",
            "Employee.OverAndInOut.BtnGetShift_Click", "Employee.UC.OverAndInOut.BtnGetShift_Click", "Employee.UC.Substitute.BtnCancel_Click",
            "Employee.UC.ForgottenInOutRequest.btnCheckAll_Click", "Employee.UC.ForgottenInOutRequest.btnRevers_Click",
            "Employee.UC.OvertimeRequest.btnCheckAll_Click", "Employee.UC.OvertimeRequest.btnRevers_Click",
        };

        [Fact]
        public void EveryHandlerIsNamedOnItsControlOrAddedInCode()
        {
            var root = SiteHost.Root();
            var sources = Directory.GetFiles(root, "*.cs", SearchOption.AllDirectories).Select(File.ReadAllText).ToList();
            var unwired = new List<string>();
            foreach (var markup in Directory.GetFiles(root, "*.*", SearchOption.AllDirectories).Where(f => Regex.IsMatch(f, @"\.(aspx|ascx|master)$")))
            {
                var text = File.ReadAllText(markup);
                // The class named by Inherits. Markup whose class is not in the site assembly is
                // skipped.
                var type = typeof(Global).Assembly.GetType(Regex.Match(text, "Inherits=\"([^\"]+)\"").Groups[1].Value);
                if (type == null)
                    continue;
                // The code of the class: its files, with their comments left out.
                var code = string.Join("\n", sources.Where(s => Regex.IsMatch(s, @"namespace\s+" + Regex.Escape(type.Namespace) + @"\b[\s\S]*class\s+" + type.Name + @"\b"))
                    .Select(s => Regex.Replace(s, @"//.*", "")));
                foreach (var method in type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    var parameters = method.GetParameters();
                    // Only the event-handler shape is checked: void, taking an object and an
                    // EventArgs. Page_ methods are left out because AutoEventWireup binds them by
                    // name.
                    if (method.ReturnType != typeof(void) || parameters.Length != 2 || parameters[0].ParameterType != typeof(object)
                        || !typeof(EventArgs).IsAssignableFrom(parameters[1].ParameterType) || method.Name.StartsWith("Page_"))
                        continue;
                    // A use not followed by "(object" counts, such as "+= Name". The declaration
                    // itself does not count.
                    var uses = Regex.Matches(code, @"\b" + method.Name + @"\b(?!\s*\(\s*object\b)").Count;
                    // The markup wires a handler by naming it in quotes, as in OnClick="Name".
                    if (!text.Contains("\"" + method.Name + "\"") && uses == 0)
                        unwired.Add(type.FullName.Substring("WorkFlows.Web.".Length) + "." + method.Name);
                }
            }
            // Only unwired handlers missing from Unwired fail the test. An entry that later gets
            // wired does not.
            Assert.Empty(unwired.Except(Unwired));
        }
    }
}
