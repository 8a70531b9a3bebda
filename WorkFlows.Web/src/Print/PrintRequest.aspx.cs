/*
 * Renders a printable form for one request, chosen by the RID query value, and can export that
 * form as a PDF. On the first load with an active session, SetView loads the request row and hides
 * all four print user controls. It then shows and fills the one that matches the request's action,
 * appends rows from that action's print settings, and binds the signature list. The signature list
 * merges the request's flow rows with its parallel-approval rows. The PDF export renders DivPrint
 * to HTML, converts it to XHTML with HtmlAgilityPack, parses it through an iTextSharp XMLWorker
 * pipeline and sends the bytes as a download.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using HtmlAgilityPack;
using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.tool.xml;
using iTextSharp.tool.xml.css;
using iTextSharp.tool.xml.html;
using iTextSharp.tool.xml.parser;
using iTextSharp.tool.xml.pipeline.css;
using iTextSharp.tool.xml.pipeline.end;
using iTextSharp.tool.xml.pipeline.html;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Report;
using WorkFlows.Model.Helpers;
using WorkFlows.SqlDal;
using WorkFlows.Tools;
using ElementsCollector = XMLWorkerRTLsample.ElementsCollector;
using ActionEnum = Dalnoro.SharedConcepts.DalnoroDefinitions.WF.ActionEnum;

namespace WorkFlows.Web.Print
{
    public partial class PrintRequest : BasePage
    {
        /// <summary>
        /// Must be set before it is read, because the getter calls ToString on the ViewState entry
        /// without a null check.
        /// </summary>
        public string PrintContanerName
        {
            get { return ViewState["printContanerName"].ToString(); }
            set { ViewState["printContanerName"] = value; }
        }

        public string PrintContanerNameClient
        {

            get
            {
                // A ViewState entry that was never set makes ToString throw, and the catch turns
                // that into an empty string.
                try
                {
                    return ViewState["printContanerNameClient"].ToString();
                }
                catch
                {
                    return string.Empty;
                }

            }
            set { ViewState["printContanerNameClient"] = value; }
        }



        /// <summary>
        /// The last server exception is kept in session under LastException, because that entry is
        /// the only thing carried across the redirect.
        /// </summary>
        protected override void OnError(EventArgs e)
        {
            Session["LastException"] = Context.Server.GetLastError();
            Response.Redirect("~/Err.aspx");
            base.OnError(e);
        }

        /// <summary>
        /// Parsed again on every read. A missing or empty RID gives 0, while non-numeric text makes
        /// Convert.ToInt32 throw a FormatException.
        /// </summary>
        private int RequestId
        {
            get
            {
                if (!string.IsNullOrEmpty(Request.QueryString["RID"]))
                {
                    return Convert.ToInt32(Request.QueryString["RID"]);
                }
                return 0;
            }
        }

        /// <summary>
        /// The view is built only on the first request, so a postback such as the PDF export does
        /// not run SetView again.
        /// </summary>
        protected void Page_Load(object sender, System.EventArgs e)
        {

            if (!IsPostBack)
            {
                if (Mc.IsSessionActive)
                {
                    SetView();
                }
                else
                {
                    Response.Redirect("~/Login.aspx");
                }
            }
        }

        /// <summary>
        /// All four print controls are hidden first, so that at most one is shown. Actions with no
        /// case leave all four hidden but still get the settings rows and the signature list.
        /// </summary>
        private void SetView()
        {
            PrintOther1.Visible = false;
            PrintDailyDuty1.Visible = false;
            PrintDailyLeave1.Visible = false;
            PrintTimeRequest1.Visible = false;
            var reqRow = WorkFlowsDatabase.Instance.Requests.GetDataById(RequestId);
            // The employee's data file for the request's start date is used only by
            // PrintTimeRequest1.
            var dtDataFile = WorkFlowsDatabase.Instance.DataFile.GetDataByEmpNo(reqRow.EmpNo, reqRow.StartDate.Date);
            var action = ActionHelper.GetAction(reqRow);
            // Print settings are looked up by the action's integer value, and a null result skips
            // CreateRowsBySetting.
            var dtPrintSetting = WorkFlowsDatabase.Instance.PrintSeting.GetByActioId((int)action);
            switch (ActionHelper.GetAction(reqRow))
            {
                // Each PrintOther1 case builds a header and an HTML fragment. Dates sit in a
                // dir='ltr' span so their digits and separators keep their order inside
                // right-to-left text.
                case ActionEnum.SupervisorAttendanceCorrection:
                    const string header6 = "اصلاح ورود و خروج";
                    var content6 = "در تاریخ <span dir='ltr'><b>" + ShDate.DateToStr(reqRow.StartDate) + "</b></span> ساعت : <b>" + UtilitiesTools.ConvertToTimeFormat(reqRow.StartHour.ToString()) + "</b> ساعت جدید : <b>" + UtilitiesTools.ConvertToTimeFormat(reqRow.EndHour.ToString()) + "</b>";
                    PrintOther1.SettingPrint(reqRow, header6, content6);
                    PrintOther1.Visible = true;
                    break;
                case ActionEnum.ExtendTraffic:
                    const string header13 = "اضافه کار تردد";
                    var content13 = "در تاریخ <span dir='ltr'><b>" + ShDate.DateToStr(reqRow.StartDate) + "</b></span> ساعت : <b>" + UtilitiesTools.ConvertToTimeFormat(reqRow.StartHour.ToString()) + "</b> مدت : <b>" + UtilitiesTools.ConvertToTimeFormat(reqRow.Duration) + "</b>";
                    PrintOther1.SettingPrint(reqRow, header13, content13);
                    PrintOther1.Visible = true;
                    break;
                case ActionEnum.SpendHourlyLeave:
                    const string header7 = "کاهش یا افزایش مرخصی";
                    // Here StartHour is read as a boolean through Convert.ToBoolean to choose
                    // between two wordings, not as a time. Duration supplies the amount.
                    var content7 = "در تاریخ <span dir='ltr'><b>" + ShDate.DateToStr(reqRow.StartDate) + "</b></span> از <b>" + ((Convert.ToBoolean(reqRow.StartHour) ? "کاهش مرخصی" : "افزایش مرخصی")) + "</b> بمدت <b>" + UtilitiesTools.ConvertToTimeFormat(reqRow.Duration) + "</b> ساعت";
                    PrintOther1.SettingPrint(reqRow, header7, content7);
                    PrintOther1.Visible = true;
                    break;
                case ActionEnum.OverWork:
                    const string header5 = "اضافه کاری";
                    // A missing EndDate leaves the end-date slot empty instead of failing.
                    var content5 = "از تاریخ <span dir='ltr'><b>" + ShDate.DateToStr(reqRow.StartDate) + "</b></span> تا تاریخ <b>" + (reqRow.EndDate.HasValue ? ShDate.DateToStr(reqRow.EndDate.Value) : "") + "</b> بمدت <b>" + (UtilitiesTools.ConvertToTimeFormat(reqRow.Duration)) + "</b> ساعت";
                    PrintOther1.SettingPrint(reqRow, header5, content5);
                    PrintOther1.Visible = true;
                    break;

                case ActionEnum.OverWorkOutOfCart:
                    const string header5ext = "اضافه کاری خارج از کارت";
                    var content5ext = "از تاریخ <span dir='ltr'><b>" + ShDate.DateToStr(reqRow.StartDate) + "</b></span> تا تاریخ <b>" + (reqRow.EndDate.HasValue ? ShDate.DateToStr(reqRow.EndDate.Value) : "") + "</b> بمدت <b>" + (UtilitiesTools.ConvertToTimeFormat(reqRow.Duration)) + "</b> ساعت";
                    PrintOther1.SettingPrint(reqRow, header5ext, content5ext);
                    PrintOther1.Visible = true;
                    break;

                case ActionEnum.ChangeGroup:
                    const string header10 = "جابجایی در گروه";
                    string content10;
                    // Only the exact string "0" prints the open-ended wording with no duration.
                    // Any other value is formatted as a time span.
                    if (reqRow.Duration == "0")
                    {
                       content10 = "در تاریخ <span dir='ltr'><b>" +ShDate.DateToStr(reqRow.StartDate) + "</b></span> تا اطلاع ثانوی";
                    }
                    else
                    {
                        content10 = "در تاریخ <span dir='ltr'><b>" +ShDate.DateToStr(reqRow.StartDate) + "</b></span> به مدت <b>" + UtilitiesTools.ConvertToTimeFormat(reqRow.Duration) +
                        "</b> ساعت ";
                    }         
                    
                    PrintOther1.SettingPrint(reqRow, header10, content10);
                    PrintOther1.Visible = true;
                    break;

                case ActionEnum.ForgetInLeave:
                    const string header8 = "ورود و خروج فراموش شده";
                    var content8 = "در تاریخ <span dir='ltr'><b>" + ShDate.DateToStr(reqRow.StartDate) + "</b></span> در ساعت <b>" + UtilitiesTools.ConvertToTimeFormat(reqRow.StartHour.ToString()) + "</b>";
                    PrintOther1.SettingPrint(reqRow, header8, content8);
                    PrintOther1.Visible = true;
                    break;

                case ActionEnum.MessengerPermission:
                    const string header12 = "مجوز تردد ارباب رجوع";
                    // The visitor fields from DutyTools and DutyTamin are HTML-encoded because
                    // PrintOtherRequest sets this content as raw InnerHtml.
                    var content12 = string.Concat("در تاریخ <span dir='ltr'> <b>", ShDate.DateToStr(reqRow.StartDate),
                        "</b></span>", " در ساعت <b>",
                        UtilitiesTools.ConvertToTimeFormat(reqRow.StartHour.ToString()), "</b></span>", " " +
                                                                                                        "نام مهمان <b>" +
                        HttpUtility.HtmlEncode(reqRow.DutyTools) + "</b></span>" +
                        " " +
                        "کد ملی <b>" + HttpUtility.HtmlEncode(reqRow.DutyTamin) + "</b>");
                    PrintOther1.SettingPrint(reqRow, header12, content12);
                    PrintOther1.Visible = true;

                    break;



                case ActionEnum.DailyDuty:
                    PrintDailyDuty1.SettingPrint(reqRow);
                    PrintDailyDuty1.Visible = true;
                    break;
                case ActionEnum.DailyLeave:
                    PrintDailyLeave1.SettingPrint(reqRow);
                    PrintDailyLeave1.Visible = true;
                    break;
                // Both actions share the time-request layout, which also receives the data-file
                // rows.
                case ActionEnum.HourlyDuty:
                case ActionEnum.TrafficMinus:
                    PrintTimeRequest1.SettingPrint(reqRow, dtDataFile);
                    PrintTimeRequest1.Visible = true;
                    break;
                default:
                    break;
            }
            if (dtPrintSetting != null)
            {
                CreateRowsBySetting(dtPrintSetting);
            }
            FillDtlistSignature();
        }

        /// <summary>
        /// Starts from the flow rows that GetFlowsTopCount returns for count 3. It appends one row
        /// per parallel approver: an approved row carries the approver's employee number and the
        /// approved label in Family, while a pending row keeps EMP_NO 0 and the needs-approval
        /// label.
        /// </summary>
        private void FillDtlistSignature()
        {
            var dtMoveUp = WorkFlowsDatabase.Instance.MoveUp.GetFlowsTopCount(RequestId, 3);
            var dtAcceptState = WorkFlowsDatabase.Instance.ParallelApprove.GetAcceptState(RequestId);
            if (dtAcceptState != null && dtAcceptState.Rows.Count > 0)
            {
                foreach (DataRow dr in dtAcceptState.Rows)
                {
                    // NewRow needs dtMoveUp to be non-null and to have EMP_NO, Name and Family
                    // columns.
                    DataRow newRow = dtMoveUp.NewRow();
                    newRow["EMP_NO"] = 0;
                    newRow["Name"] = dr["ParallelFullName"];
                    var acceptState = ExtensionMethods.CastBoolNullable(dr["Finalize"]);
                    // Only a non-null true Finalize counts as approved. Null and false both take
                    // the pending branch.
                    if (acceptState != null && (bool)acceptState)
                    {
                        newRow["EMP_NO"] = dr["ParallelEmpNo"];
                        newRow["Family"] = "تایید شده";
                    }
                    else
                    {
                        newRow["Family"] = "نیاز به تایید";
                    }
                    dtMoveUp.Rows.Add(newRow);
                }
            }
            dtlistSignature.DataSource = dtMoveUp;
            dtlistSignature.DataBind();
            // The whole signature section is hidden when the merged table has no rows.
            divMoveUp.Visible = dtMoveUp != null && dtMoveUp.Rows.Count > 0;
        }
        /// <summary>
        /// Each setting row becomes a bold div with HeaderName, a line break, then Context. Both
        /// are set as InnerHtml, so any markup in them is rendered. A null or empty table adds
        /// nothing.
        /// </summary>
        private void CreateRowsBySetting(DataTable dtPrintSetting)
        {
            if (dtPrintSetting == null || dtPrintSetting.Rows.Count == 0) return;
            foreach (DataRow dr in dtPrintSetting.Rows)
            {
                HtmlGenericControl div = new HtmlGenericControl
                {
                    InnerHtml = (dr["HeaderName"]?.ToString() + "<br/>" + dr["Context"]?.ToString()) 
                };
                div.Attributes.Add("style",
                    "font-size: 15px; font-weight: bold; padding: 5px;");
                DivPrint.Controls.Add(div);
            }
        }

        public bool IsHaveAttachment(int RequestId)
        {
            var attachmentList = Directory.GetFiles(Server.MapPath("~/Attachment"));
            return attachmentList.Where(c => Path.GetFileName(c).StartsWith(RequestId + "@", StringComparison.Ordinal)).Any();
        }

        /// <summary>
        /// Only DivPrint is exported. The headers must be set before BinaryWrite, and Response.End
        /// stops the page so no page markup follows the PDF bytes.
        /// </summary>
        protected void btnExportToPDF_Click(object sender, ImageClickEventArgs e)
        {
            Response.ContentType = "application/pdf";
            Response.AddHeader("content-disposition", "attachment;" + "filename=TestPage.pdf");
            Response.Cache.SetCacheability(HttpCacheability.NoCache);
            // pdf page size 
            var pdfPage = new Document(PageSize.A4, 10, 10, 100, 0);
            var pdfStream = new MemoryStream();
            PdfWriter.GetInstance(pdfPage, pdfStream);
            pdfPage.Open();
            var strHTMLContent = new StringBuilder();


            // DivPrint's rendered HTML is converted to XHTML because XMLParser needs well-formed
            // XML.
            DivPrint.RenderControl(new HtmlTextWriter(new StringWriter(strHTMLContent)));
            var content = ToXHtml(strHTMLContent.ToString());

            StyleAttrCSSResolver cssResolver = new StyleAttrCSSResolver();
            // The only added stylesheet rule styles code elements. StyleAttrCSSResolver also
            // handles inline style attributes.
            cssResolver.AddCss(@"                                   
                                    code 
                                     {
                                        padding: 2px 4px;
                                        color: #d14;
                                        white-space: nowrap;
                                        background-color: #f7f7f9;
                                        border: 1px solid #e1e1e8;
                                     }", "utf-8", true);
            // The parsed elements are not written to the document directly. They collect in
            // ElementsCollector and are read back through its Paragraph property below.
            ElementsCollector elementsCollector = new ElementsCollector();
            HtmlPipelineContext hpc = new HtmlPipelineContext(new CssAppliersImpl(new XMLWorkerRTLsample.UnicodeFontProvider()));

            hpc.SetImageProvider(new XMLWorkerRTLsample.ImageProvider());
            hpc.CharSet(Encoding.UTF8);
            // SetAcceptUnknown(true) makes unrecognized tags pass through instead of failing the
            // parse.
            hpc.SetAcceptUnknown(true).AutoBookmark(true)
                .SetTagFactory(Tags.GetHtmlTagProcessorFactory());
            XMLWorker worker = new XMLWorker(
                new CssResolverPipeline(cssResolver,
                    new HtmlPipeline(hpc, new ElementHandlerPipeline(elementsCollector, null))), true);
            XMLParser xmlParser = new XMLParser();
            xmlParser.AddListener(worker);
            xmlParser.Parse(new StringReader(content));

            // The content sits in one full-width, borderless cell, because iTextSharp applies
            // right-to-left run direction only inside table cells and column text.
            PdfPTable firstTable = new PdfPTable(1)
            {
                WidthPercentage = 100,
                RunDirection = PdfWriter.RUN_DIRECTION_RTL
            };
            PdfPCell cell = new PdfPCell()
            {
                Border = PdfPCell.NO_BORDER,
                RunDirection = PdfWriter.RUN_DIRECTION_RTL,
                HorizontalAlignment = iTextSharp.text.Rectangle.ALIGN_LEFT
            };
            cell.AddElement(elementsCollector.Paragraph);
            firstTable.AddCell(cell);
            pdfPage.Add(firstTable);
            pdfPage.Close();
            Response.BinaryWrite(pdfStream.ToArray());
            Response.End();
        }

        /// <summary>
        /// HtmlAgilityPack saves the HTML as XML, fixing nested tags and closing open ones at the
        /// end of the input. The StringWriter writes into sb, which is read before the writer is
        /// disposed.
        /// </summary>
        public string ToXHtml(string htmlContent)
        {
            StringBuilder sb = new StringBuilder();
            using (StringWriter sw = new StringWriter(sb))
            {
                HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument
                {
                    OptionOutputAsXml = true,
                    OptionCheckSyntax = true,
                    OptionFixNestedTags = true,
                    OptionAutoCloseOnEnd = true,
                    OptionDefaultStreamEncoding = Encoding.UTF8
                };
                doc.LoadHtml(htmlContent);
                doc.Save(sw);
                return sb.ToString();
            }
        }
    }
}
