/*
 * Tests pages and user controls of the site without a web server. Each page test clears the
 * current request, builds the page, sets a new request with Request and hands it to the page with
 * Bind. Field supplies any control field the markup would declare, keeping the instance it stores
 * so the test can read what the handlers wrote. Call then invokes a handler by name. Tests that
 * need the site's own paths, settings or session run a public static method of this class inside
 * the hosted site through SiteHost.RunInSite, passing and returning one string.
 */
using System;
using System.Reflection;
using System.Web;
using System.Web.UI.WebControls;
using WorkFlows.Web.UC;
using Xunit;
using static WorkFlows.Web.Tests.WebTestSupport;

namespace WorkFlows.Web.Tests
{
    public class PageTests
    {
        [Fact]
        public void NotAccessShowsTheMessageItWasSentEncoded()
        {
            // The context is cleared before the page is constructed, so the page is made with no
            // request; the request is set only afterwards, the order WebTestSupport.Request
            // depends on.
            HttpContext.Current = null;
            var page = new NotAccess();
            // The query decodes to MSG = "a&b"; the expected label text "a&amp;b" shows that
            // Page_Load HTML-encodes the value before showing it.
            Request("NotAccess.aspx", "MSG=a%26b");
            Bind(page);
            // Field creates the label and stores it in the page's own field, so the text Page_Load
            // writes lands on the object this test asserts on.
            var label = Field<Label>(page, "lblMSG");
            Call(page, "Page_Load", page, EventArgs.Empty);
            Assert.Equal("a&amp;b", label.Text);

            HttpContext.Current = null;
            page = new NotAccess();
            // With no MSG in the query, Page_Load falls back to its fixed message.
            Request("NotAccess.aspx");
            Bind(page);
            label = Field<Label>(page, "lblMSG");
            Call(page, "Page_Load", page, EventArgs.Empty);
            Assert.Equal("شما به این صفحه دسترسی ندارید", label.Text);
        }

        [Fact]
        public void LoginDropsTheSampleInstituteFromItsTitleOnFirstLoad()
        {
            HttpContext.Current = null;
            var page = new Login();
            Request("Login.aspx");
            Bind(page);
            // Setting Page.Title needs a header control on the page, so an HtmlHead is added
            // before the title is set.
            page.Controls.Add(new System.Web.UI.HtmlControls.HtmlHead());
            // The title set here has leading words that the expected title lacks; only its last
            // word should survive Page_Load on a first, non-postback load.
            page.Title = "مؤسسه نمونه کارتابل";
            Call(page, "Page_Load", page, EventArgs.Empty);
            Assert.Equal("کارتابل", page.Title);
        }

        [Fact]
        public void PagerListsThePagesAndReportsTheChosenOne()
        {
            var pager = new Pager();
            var size = Field<DropDownList>(pager, "ddlPageSize");
            var number = Field<DropDownList>(pager, "ddlPageNumber");
            // Supplied so the pager finds a label here, although the test never reads it.
            Field<Label>(pager, "lblShowRecords");
            size.Items.Add("10");
            size.Items.Add("20");
            // With sizes 10 and 20 listed, 20 is chosen; setting TotalPages to 3 should then fill
            // the page-number list with three entries.
            pager.CurrentPageSize = 20;
            pager.TotalPages = 3;
            Assert.Equal(3, number.Items.Count);

            CustomPageChangeArgs args = null;
            pager.PageChanged += (s, e) => args = e;
            // Index 1 is the second entry, so the event is expected to report page 2: page numbers
            // are one-based while list indexes are zero-based.
            number.SelectedIndex = 1;
            Call(pager, "ddlPageNumber_SelectedIndexChanged", number, EventArgs.Empty);
            Assert.Equal(2, args.CurrentPageNumber);
            Assert.Equal(20, args.CurrentPageSize);
            Assert.Equal(3, args.TotalPages);

            // Going back to four pages keeps the page last chosen selected.
            pager.TotalPages = 4;
            // The entry is checked by its text, "2", after the list is rebuilt for four pages.
            Assert.Equal("2", number.SelectedItem.Text);
        }

        [Fact]
        public void DatePickerReadsItsShamsiTextAndRejectsBadText()
        {
            var picker = new DatePicker();
            // The picker's inner text box is created before any date text is given to the picker.
            Field<TextBox>(picker, "AnotherDate2");
            picker.DateSelect = "1400/01/01";
            Assert.True(picker.IsValid);
            // The Shamsi date 1400/01/01 must come back as 21 March 2021 in the Gregorian
            // calendar.
            Assert.Equal(new DateTime(2021, 3, 21), picker.Date);
            // Month 13 does not exist, so IsValid turns false.
            picker.DateSelect = "1400/13/40";
            Assert.False(picker.IsValid);
        }

        [Fact]
        public void OvertimePageStartsWithBothFormsAndThePopupHidden()
        {
            HttpContext.Current = null;
            var page = new Employee.OvertimeRequest();
            Request("Employee/OvertimeRequest.aspx");
            Bind(page);
            // Each field is filled before Page_Load runs, so the load code and the asserts share
            // the same instances; the label inside Requests1 holds the list's caption.
            var popup = Field<System.Web.UI.HtmlControls.HtmlGenericControl>(page, "PnlprogrammaticPopup");
            var overtime = Field<Employee.UC.OvertimeRequest>(page, "OvertimeRequest1");
            var correction = Field<Employee.UC.InOutTypeCorrectionRequest>(page, "InOutTypeCorrectionRequest1");
            var requests = Field<Employee.UC.Requests>(page, "Requests1");
            var caption = Field<Label>(requests, "LblReqCaption");
            Call(page, "Page_Load", page, EventArgs.Empty);
            Assert.False(overtime.Visible);
            Assert.False(correction.Visible);
            // The popup is hidden through its inline style rather than its Visible flag.
            Assert.Equal("display:none", popup.Attributes["style"]);
            Assert.Equal("درخواستهای اضافه کاری", caption.Text);
        }

        [Fact]
        public void VisitorRequestIsNotSavedWithABadStartTime()
        {
            var form = new Employee.UC.VisitorRequest();
            var picker = Field<DatePicker>(form, "EditRequestDate");
            Field<TextBox>(picker, "AnotherDate2");
            // The date and the duration are valid, so the only fault the click can find is the
            // start time, whose 75 minutes lie outside 0–59.
            picker.DateSelect = "1400/01/01";
            Field<TextBox>(form, "EditStartTime").Text = "10:75";
            Field<TextBox>(form, "EditDuration").Text = "01:00";
            var error = Field<Label>(form, "lblErr");
            Call(form, "BtnOk_Click", form, EventArgs.Empty);
            Assert.Equal("زمان شروع را صحیح وارد نمایید.", error.Text);
        }

        // The list's add button opens the form as a new request: the heading says so and the
        // form offers no delete.
        [Fact]
        public void OvertimeOutOfCardPageOpensTheAddButtonsRequestAsNew()
        {
            HttpContext.Current = null;
            var page = new Employee.OvertimeOutOfCardRequest();
            Request("Employee/OvertimeOutOfCardRequest.aspx");
            // Gives the request an in-process session; without it HttpContext.Session is null for
            // any code that reads it.
            System.Web.SessionState.SessionStateUtility.AddHttpSessionStateToContext(HttpContext.Current, new System.Web.SessionState.HttpSessionStateContainer("t",
                new System.Web.SessionState.SessionStateItemCollection(), new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies,
                System.Web.SessionState.SessionStateMode.InProc, false));
            Bind(page);
            Field<System.Web.UI.HtmlControls.HtmlGenericControl>(page, "PnlprogrammaticPopup");
            var heading = Field<Label>(page, "LblDesc");
            var form = Field<Employee.UC.OvertimeOutOfCardRequest>(page, "OvertimeOutOfCardRequest1");
            var requests = Field<Employee.UC.Requests>(page, "Requests1");
            // User controls built directly have no Page, so both are given the test page the
            // request was bound to.
            form.Page = requests.Page = page;
            Field<Label>(requests, "LblReqCaption");
            Field<Tools.Component.GridViewEx>(requests, "GrdRequestArchive");
            Field<System.Web.UI.HtmlControls.HtmlGenericControl>(requests, "PnlModal");
            Field<Label>(form, "lblErr");
            Field<TextBox>(form, "EditOverTime");
            Field<TextBox>(Field<DatePicker>(form, "EditStartDate"), "AnotherDate2");
            Field<TextBox>(Field<DatePicker>(form, "EditEndDate"), "AnotherDate2");
            Field<Label>(form, "lblEmpNo");
            Field<DropDownList>(form, "EditEmpNo");
            Field<LinkButton>(form, "showModalPopup");
            var delete = Field<Button>(form, "BtnDelete");
            // Page_Load runs first, then the add button of the request list is clicked.
            Call(page, "Page_Load", page, EventArgs.Empty);
            // The form goes on to read the signed-in user, which needs the site's settings.
            Assert.ThrowsAny<Exception>(() => Call(requests, "BtnAdd_Click", requests, null));
            // The heading and the hidden delete button are set before the exception, so they can
            // still be checked after it.
            Assert.Equal("ثبت درخواست جدید مجوز اضافه کاری خارج از کارت", heading.Text);
            Assert.False(delete.Visible);
        }

        // A time box holding no number is refused with the form's message instead of throwing.
        [Fact]
        public void OvertimeRequestRefusesADurationThatIsNoNumber()
        {
            // Start hosts one shared copy of the site. RunInSite finds OvertimeMessage by type and
            // method name in the site's domain and calls it with "ab:cd", a time holding no
            // digits.
            var site = SiteHost.Start();
            Assert.Equal("مدت درخواست را وارد نمایید.", site.RunInSite(typeof(PageTests).FullName, nameof(OvertimeMessage), "ab:cd"));
        }

        /// <summary>Runs the overtime form's own checks on the duration text for a signed-in user; returns its message.</summary>
        public static string OvertimeMessage(string duration)
        {
            // A SimpleWorkerRequest needs the hosting set up by ApplicationHost, so this method is
            // meant to run only through RunInSite.
            HttpContext.Current = new HttpContext(new System.Web.Hosting.SimpleWorkerRequest("Employee/OvertimeRequest.aspx", "", new System.IO.StringWriter()));
            System.Web.SessionState.SessionStateUtility.AddHttpSessionStateToContext(HttpContext.Current, new System.Web.SessionState.HttpSessionStateContainer("t",
                new System.Web.SessionState.SessionStateItemCollection(), new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies,
                System.Web.SessionState.SessionStateMode.InProc, false));
            // The session holds a user with a fresh id and a parameter file whose WF_EzMaxDays is
            // 1.
            HttpContext.Current.Session["UserData"] = new Model.UserActiveRow { UserId = Guid.NewGuid() };
            HttpContext.Current.Session["CurrentParamFile"] = new Dalnoro.SharedConcepts.Dto.DtoParamFile { WF_EzMaxDays = 1 };
            var page = new System.Web.UI.Page();
            Bind(page);
            var form = new Employee.UC.OvertimeRequest { Page = page };
            foreach (var name in new[] { "EditStartDate", "EditEndDate" })
            {
                var picker = Field<DatePicker>(form, name);
                Field<TextBox>(picker, "AnotherDate2");
                // Start and end get the same valid date, so only the duration text can decide the
                // message.
                picker.DateSelect = "1400/01/01";
            }
            Field<TextBox>(form, "EditDescription").Text = "کار فوری";
            Field<TextBox>(form, "EditOverTime").Text = duration;
            // BaseValidParam takes four by-ref arguments. Invoke copies their final values back
            // into this array, so args[3] holds the message the checks produced.
            var args = new object[] { 0, 0, 0, "" };
            typeof(Employee.UC.OvertimeRequest).GetMethod("BaseValidParam", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, args);
            return (string)args[3];
        }

        // The form opened for a new request offers no delete.
        [Fact]
        public void OvertimeRequestOpenedForANewRequestOffersNoDelete()
        {
            var site = SiteHost.Start();
            // "Insert" is parsed to the PageModeEnum member of that name, and the answer is
            // bool.ToString of the delete button's visibility.
            Assert.Equal("False", site.RunInSite(typeof(PageTests).FullName, nameof(OvertimeDeleteShown), "Insert"));
        }

        /// <summary>Opens the overtime form in a mode for a signed-in user; returns whether it shows delete.</summary>
        public static string OvertimeDeleteShown(string mode)
        {
            // Called only for its setup of the context and session with a signed-in user; its
            // message and its form are discarded.
            OvertimeMessage("01:00");
            var form = new Employee.UC.OvertimeRequest { Page = new System.Web.UI.Page() };
            Bind(form.Page);
            Field<System.Web.UI.HtmlControls.HtmlTableRow>(form, "trDailyOverType");
            foreach (var name in new[] { "lblOverTime", "lblWarning", "lblStartDate", "lblEndDate", "lblEmpNo", "lblErr" })
                Field<Label>(form, name);
            Field<TextBox>(form, "EditOverTime");
            Field<TextBox>(Field<DatePicker>(form, "EditStartDate"), "AnotherDate2");
            Field<TextBox>(Field<DatePicker>(form, "EditEndDate"), "AnotherDate2");
            Field<DropDownList>(form, "EditEmpNo");
            Field<LinkButton>(form, "showModalPopup");
            var delete = Field<Button>(form, "BtnDelete");
            // Enum.Parse throws for a name the enum lacks, so the mode text must match a member
            // exactly.
            form.PageMode = (Model.PageModeEnum)Enum.Parse(typeof(Model.PageModeEnum), mode);
            // The form goes on to read its reason list from the database.
            try { form.SettingPage(form.PageMode); } catch (Exception) { }
            // Whatever SettingPage set on the delete button before it stopped is read here.
            return delete.Visible.ToString();
        }

        // The form's own reset leaves 00:00 in the time box; the check that runs before a request
        // is saved refuses that time.
        [Fact]
        public void ForgottenInOutRequestIsNotSavedAtMidnight()
        {
            var form = new Employee.UC.ForgottenInOutRequest();
            var picker = Field<DatePicker>(form, "EditForgetDate");
            Field<TextBox>(picker, "AnotherDate2");
            picker.DateSelect = "1400/01/01";
            // The picked date is valid, so the midnight time alone should fail the check.
            Field<TextBox>(form, "EditTime").Text = "00:00";
            var error = Field<Label>(form, "lblErr");
            // Call matches ValidParam by name, and the four arguments must fit its parameter types
            // exactly, including the short.
            Call(form, "ValidParam", 0, null, 0, (short)0);
            Assert.Equal("ساعت انجام تردد را صحیح انتخاب نمایید", error.Text);
        }

        [Fact]
        public void ForgottenInOutRequestIsNotSavedOnADateNoCalendarHas()
        {
            var form = new Employee.UC.ForgottenInOutRequest();
            var picker = Field<DatePicker>(form, "EditForgetDate");
            Field<TextBox>(picker, "AnotherDate2");
            // Month 13 makes the date invalid while the time 10:00 is acceptable, so the date
            // message is expected.
            picker.DateSelect = "1400/13/01";
            Field<TextBox>(form, "EditTime").Text = "10:00";
            var error = Field<Label>(form, "lblErr");
            Call(form, "ValidParam", 0, null, 0, (short)0);
            Assert.Equal("تاریخ را درست وارد نمایید.", error.Text);
        }

        // A file the request form cannot attach is refused before it is saved in the site.
        [Fact]
        public void UploadKeepsOnlyTheFileTypesARequestCanAttach()
        {
            var site = SiteHost.Start();
            // A refused file leaves the folder empty, so the answer is the message followed by "|"
            // and nothing more. An accepted file is saved under a name ending in "@" plus the
            // original name.
            Assert.Equal("فایل انتخابی غیر مجاز می باشد|", site.RunInSite(typeof(PageTests).FullName, nameof(Upload), "Report.txt"));
            Assert.EndsWith("@Report.pdf", site.RunInSite(typeof(PageTests).FullName, nameof(Upload), "Report.pdf"));
        }

        /// <summary>Uploads a small file through the control once it shows; returns its message and the files then in its folder.</summary>
        public static string Upload(string fileName)
        {
            HttpContext.Current = new HttpContext(new System.Web.Hosting.SimpleWorkerRequest("Employee/DailyRequest.aspx", "", new System.IO.StringWriter()));
            System.Web.SessionState.SessionStateUtility.AddHttpSessionStateToContext(HttpContext.Current, new System.Web.SessionState.HttpSessionStateContainer("t",
                new System.Web.SessionState.SessionStateItemCollection(), new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies,
                System.Web.SessionState.SessionStateMode.InProc, false));
            var page = new System.Web.UI.Page();
            Bind(page);
            // Setting the page's private isPostBack field makes the page report a postback.
            typeof(System.Web.UI.Page).GetField("isPostBack", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(page, true);
            // The file collection and the three-byte posted file are built through non-public
            // constructors, since neither type has a public one.
            var files = (HttpFileCollection)Activator.CreateInstance(typeof(HttpFileCollection), true);
            var file = typeof(HttpPostedFile).GetConstructors(BindingFlags.Instance | BindingFlags.NonPublic)[0]
                .Invoke(new object[] { fileName, "application/octet-stream", new System.IO.MemoryStream(new byte[] { 1, 2, 3 }), 0L, 3L });
            // The file is added under the key "EditAttachment". Placing the collection in the
            // request's private files field makes Request.Files return it.
            typeof(System.Collections.Specialized.NameObjectCollectionBase).GetMethod("BaseAdd", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(files, new[] { "EditAttachment", file });
            typeof(HttpRequest).GetField("files", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(HttpContext.Current.Request, files);

            var control = new imageUploadControl { Page = page };
            var upload = Field<FileUpload>(control, "EditAttachment");
            // The ID matches the key the file was added under, so the upload control finds the
            // posted file by its name.
            upload.ID = "EditAttachment";
            upload.Page = page;
            foreach (var name in new[] { "trShowPreview", "trUpload", "trWarning" })
                Field<System.Web.UI.HtmlControls.HtmlTableRow>(control, name);
            Field<ListBox>(control, "AttList");
            Field<Button>(control, "btnUpload");
            var message = Field<Label>(control, "lblMessage");
            // The control is put into view before the click, so the upload goes through the same
            // state it has when it shows.
            control.SetVisible(0);
            Call(control, "btnUpload_Click", control, EventArgs.Empty);
            // In the site's domain MapPath resolves into the copied site. GetFiles returns full
            // paths, joined here by commas.
            var folder = page.Server.MapPath("~/" + control.ImageUploadFolder);
            return message.Text + "|" + string.Join(",", System.IO.Directory.GetFiles(folder));
        }
    }
}
