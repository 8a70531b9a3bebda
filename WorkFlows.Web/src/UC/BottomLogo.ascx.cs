/*
 * Renders a page footer. On every request it shows the current thread culture's name, the
 * application version and a serial. On the first load only, it also checks the thread's date
 * patterns and the system clock, then shows the current date with an employee-number tooltip. All
 * values come from a MainCls that Mc creates lazily unless one is assigned first.
 */
using System;
using System.Globalization;
using System.Threading;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using WorkFlows.Tools;

namespace WorkFlows.Web.UC
{
    public partial class BottomLogo : System.Web.UI.UserControl
    {
        MainCls _mc;

        /// <summary>
        /// Creates a MainCls on the first read when none has been assigned, so later reads in the
        /// same request reuse that instance.
        /// </summary>
        public MainCls Mc
        {
            get { return _mc ?? (_mc = new MainCls()); }
            set { _mc = value; }
        }


        protected void Page_Load(object sender, EventArgs e)
        {
            Label1.Text = Thread.CurrentThread.CurrentCulture.NativeName;
            // Removes only the parentheses. For example, "English (United States)" becomes
            // "English United States".
            Label1.Text = Label1.Text.Replace("(", "").Replace(")", "").ToString();
            Label1.ToolTip = Mc.CodePlace.ToString();

            // When AppVersion is zero or negative, the version element keeps whatever its markup
            // holds.
            if (Mc.AppVersion > 0)
            {
                ver.InnerText = "ویرایش " + Mc.AppVersion.ToString();
            }

            if (Mc.ZaltavelSerial > 0)
            {
                appSerial.InnerText = "سریال " + Mc.WorFlowSerial.ToString();

            }

            

            // On postbacks, the checks and the date label below are not run again.
            if (!IsPostBack)
            {
                CheckSetting();
                lblDateTime.Text = ShDate.CurrentCompleteDateName();
                // The tooltip holds the employee number, then the start date as yyyy-MM-dd and in
                // Persian form, each on its own line. Without a start date, only the employee
                // number is shown.
                if (Mc.StartDate.HasValue)
                    lblDateTime.ToolTip = $"{Mc.UserData.EmpNo} {Environment.NewLine} {Mc.StartDate:yyyy-MM-dd} {Environment.NewLine} {Mc.StartDate.Value.ToPersianDate()}";
                else
                {
                    lblDateTime.ToolTip = $"{Mc.UserData.EmpNo}";       
                }
                lblDateTime.Attributes["dir"] = "ltr";
            }

        }

        /// <summary>
        /// Collects one message per failed check, each ending in &lt;br/&gt;, and writes them as
        /// HTML so they render on separate lines. A missing long or short date pattern on the
        /// current culture is replaced with a US-style pattern.
        /// </summary>
        private void CheckSetting()
        {
            string errr = string.Empty;
            CultureInfo enus = new CultureInfo("en-US");


            if (string.IsNullOrEmpty(Thread.CurrentThread.CurrentCulture.DateTimeFormat.LongDatePattern))
            {
                errr = errr + "قالب تاریخ و ساعت مقدار ندارد " + "<br/>";
                Thread.CurrentThread.CurrentCulture.DateTimeFormat.LongDatePattern = "dddd, MMMM dd, yyyy";
            }

            if (string.IsNullOrEmpty(Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern))
            {
                errr = errr + "قالب تاریخ مقدار ندارد " + "<br/>";
                Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern = "MM/dd/yyyy";
            }
            if (string.IsNullOrEmpty(DateTime.Now.Date.ToString("yyyy-MM-dd", enus)))
            {
                errr += "ShortDateString Is Null " + "<br/>";
            }


            // Any system year before 2000 counts as a failed clock check.
            if (DateTime.Now.Year < 2000)
            {
                errr += "تاریخ جاری سیستم صحیح نمی باشد " + "<br/>";
            }
            // errorMsg is written only when at least one check failed; otherwise it keeps its
            // markup content.
            if (!string.IsNullOrEmpty(errr))
            {
                errorMsg.InnerHtml = errr;
            }
        }

        protected override void OnInit(EventArgs e)
        {
            InitializeComponent();
            base.OnInit(e);
        }

        private void InitializeComponent()
        {
        }
    }
}
