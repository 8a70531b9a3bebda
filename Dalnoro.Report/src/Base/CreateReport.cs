/*
 * Builds Stimulsoft reports in code and renders each one before returning it: a pie chart over a
 * stored title template, a table report laid out from ReportCell settings, two kinds of clustered
 * column chart, an error report, and a report from a named template file. Most builders start from
 * CreateTitledReport and add their bands or chart to its single page. Those that take data then
 * call RegData, Synchronize and Render in that order, because Synchronize builds the dictionary's
 * data sources from what RegData registered. Static properties hold the report and theme folders,
 * the company name and the logo bytes; they are shared across the process and read each time a
 * report is built, so they must be set before the builders run. GetReport renders a copy of an
 * existing report over new data and can append the copy's pages to the original.
 */
using Dalnoro.Common;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Stimulsoft.Base.Design;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Report;
using Stimulsoft.Report.Chart;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Dictionary;
using Stimulsoft.Report.Engine;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;

namespace Dalnoro.Report.Base
{
    public class CreateReport
    {
        /// <summary>
        /// Backing field for DirectoryReportPath; when it is null or empty, the getter falls back
        /// to "DalnoroReports".
        /// </summary>
        static string _DirectoryReportPath;
        /// <summary>
        /// Backing field for DirectoryThemesPath; when it is null or empty, the getter falls back
        /// to "Themes".
        /// </summary>
        static string _DirectoryThemesPath;
        /// <summary>
        /// Backing field for Logo, shared by every caller in the process because it is static.
        /// </summary>
        static byte[] _Logo;
        static StiReport report;

        /// <summary>
        /// Loads TitleReport.mrt from the report folder and fills its Title, SubTitle, ReportDate
        /// and ReportTime variables. It then adds one pie chart whose slices take their label from
        /// dataBoundFieldName and their size from valueColumnCell's column, and renders the report.
        /// The template must already define those four variables, because they are set through the
        /// indexer rather than added.
        /// </summary>
        public static StiReport GetPieChart(DataTable data, string dataBoundFieldName, ReportCell valueColumnCell, string reportTitle, string reportSubTitle)
        {
            StiReport report = new StiReport();
            report.ScriptLanguage = StiReportLanguageType.CSharp;

            // With the default folder this resolves to the application base directory, then
            // DalnoroReports, then TitleReport.mrt.
            var titleReportValue = Path.Combine(AppDomain.CurrentDomain.BaseDirectory
                           , Path.Combine(DirectoryReportPath, "TitleReport.mrt"));

            // A missing template returns null instead of throwing, so callers must check the
            // result before using it.
            if (!File.Exists(titleReportValue)) return null;

            report.Load(titleReportValue);
            report.EngineVersion = StiEngineVersion.EngineV2;
            report.AutoLocalizeReportOnRun = false;

            // A fresh GUID on each call keeps each built report distinct from the template it was
            // loaded from.
            report.ReportGuid = Guid.NewGuid().ToString();
            report.ReportName = "Report";
            report.ReportAlias = "mainRep";

            report.Dictionary.Variables["Title"].Value = reportTitle;
            report.Dictionary.Variables["SubTitle"].Value = reportSubTitle;
            report.Dictionary.Variables["ReportDate"].Value = DalnoroDateAndTimeMethods.GetCurrentPersianDate();
            report.Dictionary.Variables["ReportTime"].Value = DateTime.Now.ToString("HH:mm");

            // Keeps the template's referenced assemblies and appends the two project assemblies,
            // so the compiled report script can reach their types.
            var referencedAssemblies = new List<string>();
            referencedAssemblies.AddRange(report.ReferencedAssemblies);

            referencedAssemblies.Add("Dalnoro.Report.dll");
            referencedAssemblies.Add("Dalnoro.SharedConcepts.dll");

            report.ReferencedAssemblies = referencedAssemblies.ToArray();

            StiPage page1 = report.Pages[0];
            page1.PaperSize = System.Drawing.Printing.PaperKind.A4;
            page1.CanBreak = false;
            // These are the same margins CreateTitledReport uses, so pie charts and table reports
            // share a page layout.
            page1.Margins = new StiMargins(.2, .2, .5, .2);
            page1.RightToLeft = true;

            report.ReportUnit = StiReportUnitType.Inches;
            page1.ExcelSheetValue = null;
            page1.Interaction = null;

            StiChart chart = new StiChart();
            // Places the chart 0.6 below the page top with a size of 6.25 by 4.2, leaving the top
            // strip of the page free.
            chart.ClientRectangle = new RectangleD(0, 0.6, 6.25, 4.2);
            chart.CustomStyleName = "";
            chart.IsAnimation = false;
            chart.Name = "mainChart";
            chart.Sort = new string[0];
            chart.DockStyle = StiDockStyle.None;

            // The area, legend, series and labels are built first and wired to the chart further
            // down; each one is given its Chart back-reference only after the chart holds it.
            StiPieArea area1 = new StiPieArea();
            chart.Guid = null;
            chart.Interaction = null;

            StiLegend legend1 = new StiLegend();
            legend1.Columns = 0;
            legend1.Direction = StiLegendDirection.LeftToRight;
            legend1.HorSpacing = 0;
            legend1.MarkerSize = new System.Drawing.Size(12, 12);
            legend1.ShowShadow = false;
            legend1.VertAlignment = StiLegendVertAlignment.Bottom;
            legend1.VertSpacing = 0;
            legend1.Font = new System.Drawing.Font("Tahoma", 8f);
            legend1.TitleFont = new System.Drawing.Font("Tahoma", 8, FontStyle.Bold);
            chart.MasterComponent = null;

            StiPieSeries series1 = new StiPieSeries();
            // Columns are addressed as "table.column", so TableName must match the name
            // RegData(data) registers below. For example, table "Sales" with field "City" gives
            // "Sales.City".
            series1.ArgumentDataColumn = data.TableName + "." + dataBoundFieldName;
            series1.ValueDataColumn = data.TableName + "." + valueColumnCell.DataBoundName;
            series1.DrillDownPageGuid = null;

            // The series gets these white, centred labels, while the chart-level outside labels
            // built next carry argument, value and percent.
            StiCenterAxisLabels seriesLabels1 = new StiCenterAxisLabels();
            seriesLabels1.MarkerSize = new System.Drawing.Size(0, 0);
            seriesLabels1.ValueTypeSeparator = "-";
            seriesLabels1.Width = 0;
            seriesLabels1.Brush = new StiSolidBrush(Color.White);
            seriesLabels1.Font = new System.Drawing.Font("Tahoma", 7.5f);

            StiOutsidePieLabels outsidePieLabels1 = new StiOutsidePieLabels();
            // Legend entries show argument, title and value; the outside labels show argument,
            // value and percent, joined by "-".
            outsidePieLabels1.LegendValueType = StiSeriesLabelsValueType.ArgumentTitleValue;
            outsidePieLabels1.ValueType = StiSeriesLabelsValueType.ArgumentValuePercent;
            outsidePieLabels1.ValueTypeSeparator = "-";
            outsidePieLabels1.Brush = new StiSolidBrush(Color.Transparent);
            outsidePieLabels1.Font = new System.Drawing.Font("Tahoma", 5f);

            chart.Area = area1;
            chart.Legend = legend1;
            chart.Page = page1;
            chart.Parent = page1;
            chart.SeriesLabels = outsidePieLabels1;

            area1.Chart = chart;
            legend1.Chart = chart;

            series1.Chart = chart;
            series1.SeriesLabels = seriesLabels1;
            outsidePieLabels1.Chart = chart;

            // Clearing first leaves series1 as the chart's only series.
            chart.Series.Clear();
            chart.Series.AddRange(new Stimulsoft.Report.Chart.IStiSeries[] { series1 });


            // The chart must be on the page and the data registered before Synchronize, which
            // builds data sources from the registered table. Render(false) then renders without a
            // progress window.
            page1.Components.Add(chart);
            report.RegData(data);
            report.Dictionary.Synchronize();

            report.Render(false);

            return report;
        }

        /// <summary>
        /// Full path of the theme file style-PW8.sts inside DirectoryThemesPath, under the
        /// application base directory.
        /// </summary>
        static string FilePathStiThemes
        {
            get
            {
                return Path.Combine(AppDomain.CurrentDomain.BaseDirectory
                               , Path.Combine(DirectoryThemesPath, "style-PW8.sts"));
            }
        }

        /// <summary>
        /// فولدر لیست گزارشها
        /// </summary>
        public static string DirectoryReportPath
        {
            get
            {
                // An empty string set by a caller also falls back to the default folder.
                return string.IsNullOrEmpty(_DirectoryReportPath) ? "DalnoroReports" : _DirectoryReportPath;
            }
            set
            {
                _DirectoryReportPath = value;
            }
        }
        /// <summary>
        /// فولدر لیست تم گزارشها
        /// </summary>
        public static string DirectoryThemesPath
        {
            get
            {
                // An empty string set by a caller also falls back to "Themes".
                return string.IsNullOrEmpty(_DirectoryThemesPath) ? "Themes" : _DirectoryThemesPath;
            }
            set
            {
                _DirectoryThemesPath = value;
            }
        }

        /// <summary>
        /// لوگو
        /// </summary>
        public static byte[] Logo
        {
            get
            {
                return _Logo;
            }
            set
            {
                _Logo = value;
            }
        }

        /// <summary>
        /// Clones report, renders the clone over data registered as "view", and returns either the
        /// clone or the original. When BaseService.UsePrinter is set, only the clone comes back.
        /// Otherwise the clone's pages are appended to the original's rendered pages and the
        /// original is returned, so repeated calls grow one document batch by batch.
        /// </summary>
        public static StiReport GetReport(StiReport report, System.Data.DataTable data)
        {
            try
            {
                StiReport newReport = ((StiReport)report.Clone());
                // GroupLine takes the count of pages the source has already rendered; for example,
                // a source with 3 rendered pages gives 3.
                newReport.GroupLine = report.RenderedPages.Items.Count();
                // Clearing drops the data the clone carried over from the source, so "view" refers
                // only to the new table.
                newReport.DataStore.Clear();
                newReport.RegData("view", data.DefaultView);
                newReport.Render(false);


                if (BaseService.UsePrinter)
                {
                    return newReport;

                }
                else
                {
                    report.RenderedPages.AddRange(newReport.RenderedPages);
                    return report;
                }
            }
            catch
            {
                // Any failure is passed on to the caller, so it can tell that nothing was
                // appended.
                throw;
            }
        }



        /// <summary>
        /// نام شرکت
        /// </summary>
        public static string CompanyName { get; set; }

        /// <summary>
        /// A report of one page whose title band holds the company name, title, subtitle and, with
        /// hasParameters, the Persian date and time of the report.
        /// </summary>
        static StiReport CreateTitledReport(string reportTitle, string reportSubTitle, bool hasParameters)
        {
            StiReport report = new StiReport();
            report.ScriptLanguage = StiReportLanguageType.CSharp;
            report.EngineVersion = StiEngineVersion.EngineV2;
            report.AutoLocalizeReportOnRun = false;
            report.ReportGuid = Guid.NewGuid().ToString();
            report.ReportName = "Report";
            report.ReportAlias = "mainRep";
            report.ReportUnit = StiReportUnitType.Inches;

            // Variables are added rather than set because a new report has no template to define
            // them; a null CompanyName is still added.
            report.Dictionary.Variables.Add("CompanyName", CompanyName);
            report.Dictionary.Variables.Add("Title", reportTitle);
            report.Dictionary.Variables.Add("SubTitle", reportSubTitle);
            report.Dictionary.Variables.Add("ReportDate", DalnoroDateAndTimeMethods.GetCurrentPersianDate());
            report.Dictionary.Variables.Add("ReportTime", DateTime.Now.ToString("HH:mm"));

            StiPage page = report.Pages[0];
            page.PaperSize = System.Drawing.Printing.PaperKind.A4;
            page.Margins = new StiMargins(.2, .2, .5, .2);
            page.RightToLeft = true;

            // The row index advances only when a text is added, with rows 0.3 tall placed one unit
            // apart. With a company name and a subtitle, the company sits at row 0, title at 1,
            // subtitle at 2, and date and time at 3. Without either, the title sits at 0 and the
            // date and time at 1.
            var titleBand = new StiReportTitleBand { Name = "ReportTitle", DockStyle = StiDockStyle.Top };
            int line = 0;
            if (!string.IsNullOrEmpty(CompanyName))
                titleBand.Components.Add(new StiText(new RectangleD(0, line++, 7.5, 0.3), "{CompanyName}") { HorAlignment = StiTextHorAlignment.Center });
            titleBand.Components.Add(new StiText(new RectangleD(0, line++, 7.5, 0.3), "{Title}") { HorAlignment = StiTextHorAlignment.Center });
            if (!string.IsNullOrEmpty(reportSubTitle))
                titleBand.Components.Add(new StiText(new RectangleD(0, line++, 7.5, 0.3), "{SubTitle}") { HorAlignment = StiTextHorAlignment.Center });
            if (hasParameters)
            {
                // Date and time share the last row, each taking half of the 7.5 width and aligned
                // towards the centre where the halves meet.
                titleBand.Components.Add(new StiText(new RectangleD(0, line, 3.75, 0.3), "{ReportDate}") { HorAlignment = StiTextHorAlignment.Right });
                titleBand.Components.Add(new StiText(new RectangleD(3.75, line, 3.75, 0.3), "{ReportTime}") { HorAlignment = StiTextHorAlignment.Left });
            }
            page.Components.Add(titleBand);
            return report;
        }

        /// <summary>
        /// The report a failed report job returns: its title and subtitle, then the error message
        /// and those of its inner exceptions.
        /// </summary>
        public static StiReport GetErrorReport(Exception error, string reportTitle, string reportSubTitle)
        {
            StiReport report = CreateTitledReport(reportTitle, reportSubTitle, false);
            // A second top-docked title band, placed after the title band from CreateTitledReport;
            // no date row is shown because hasParameters is false.
            var errorBand = new StiReportTitleBand { Name = "Error", DockStyle = StiDockStyle.Top };
            int line = 0;
            // Walks the inner-exception chain, one word-wrapped row per message; an exception
            // wrapping one inner exception fills rows 0 and 1.
            for (Exception e = error; e != null; e = e.InnerException)
                errorBand.Components.Add(new StiText(new RectangleD(0, line++, 7.5, 0.3), e.Message) { HorAlignment = StiTextHorAlignment.Right, WordWrap = true });
            report.Pages[0].Components.Add(errorBand);
            report.Render(false);
            return report;
        }

        /// <summary>
        /// Builds a table report over dt, registered as "view": a column header from the visible
        /// cells (not NotShowInReport, not a group cell), a group header for the first group cell
        /// (IsGroupByEntity) when showEmplInfo, one data line per row in sortColumnDirection order
        /// ("ASC"/"DESC" and column pairs; "Line" is the row number), a group footer for cells with a
        /// GroupFooterAction such as "Sum({0})" and a report footer for cells whose FooterAction is
        /// "Sum". With pageBreakAfterPerInfo each group ends its page.
        /// </summary>
        public static StiReport GetReportWithDataTable(DataTable dt, List<ReportCell> reportCells, string reportTitle, string reportSubTitle,
            string[] sortColumnDirection = null, bool pageBreakAfterPerInfo = false, bool showEmplInfo = true, bool hasParameters = true)
        {
            StiReport report = CreateTitledReport(reportTitle, reportSubTitle, hasParameters);
            StiPage page = report.Pages[0];

            // Visible columns exclude every group cell. Only the first group cell drives grouping;
            // any other group cells are simply not shown.
            List<ReportCell> columns = reportCells.Where(c => !c.NotShowInReport && !c.IsGroupByEntity).ToList();
            ReportCell groupCell = reportCells.FirstOrDefault(c => c.IsGroupByEntity);

            // Header titles fall back to a resource lookup by DataBoundName when a cell's Title is
            // empty.
            var header = new StiHeaderBand { Name = "Header", PrintOnAllPages = BaseService.PrintReportColumnTitleInAllPage };
            AddCellTexts(header, columns, c => string.IsNullOrEmpty(c.Title) ? ResourcesHelper.GetMessageFromResource(c.DataBoundName) : c.Title, true);
            page.Components.Add(header);

            if (groupCell != null && showEmplInfo)
            {
                // The grouping key is GroupByDataBoundName when given, else DataBoundName, while
                // the shown text always uses DataBoundName after GroupTitle. For example, key
                // "EmpId", bound name "EmpName" and title "Name: " give condition "{view.EmpId}"
                // and text "Name: {view.EmpName}".
                string groupField = string.IsNullOrEmpty(groupCell.GroupByDataBoundName) ? groupCell.DataBoundName : groupCell.GroupByDataBoundName;
                var groupHeader = new StiGroupHeaderBand
                {
                    Name = "GroupHeader",
                    Condition = "{view." + groupField + "}",
                    SortDirection = groupCell.GroupSortDirection,
                    PrintOnAllPages = BaseService.PrintReportGroupHeaderInAllPage
                };
                groupHeader.Components.Add(new StiText(new RectangleD(0, 0, 7.5, groupCell.Height), (groupCell.GroupTitle ?? "") + "{view." + groupCell.DataBoundName + "}")
                {
                    HorAlignment = groupCell.GroupHorAlignment,
                    Font = groupCell.FontHeader
                });
                page.Components.Add(groupHeader);
            }

            // A null sort becomes an empty array, which leaves rows in the view's order.
            var dataBand = new StiDataBand { Name = "Data", DataSourceName = "view", Sort = sortColumnDirection ?? new string[0] };
            // "Line" maps to the built-in Line expression, the row number, rather than to a view
            // column.
            AddCellTexts(dataBand, columns, c => c.DataBoundName == "Line" ? "{Line}" : "{view." + c.DataBoundName + "}", false);
            page.Components.Add(dataBand);

            if (groupCell != null && showEmplInfo)
            {
                // Each group ends its page when either the argument or the group cell asks for it.
                var groupFooter = new StiGroupFooterBand { Name = "GroupFooter", NewPageAfter = pageBreakAfterPerInfo || groupCell.PageBreakAfterPerInfo };
                // GroupFooterAction is a format string whose {0} becomes the qualified column, so
                // "Sum({0})" on "Amount" gives "{Sum(view.Amount)}". Cells without an action get
                // empty text, which keeps the footer's columns aligned with the header.
                AddCellTexts(groupFooter, columns, c => string.IsNullOrEmpty(c.GroupFooterAction) ? "" : "{" + string.Format(c.GroupFooterAction, "view." + c.DataBoundName) + "}", false);
                // The footer is added only if some cell received an expression, so no blank band
                // prints after each group.
                if (groupFooter.Components.OfType<StiText>().Any(t => t.Text.Length > 0)) page.Components.Add(groupFooter);
            }

            // The report footer exists only when some visible column sums, and only those columns
            // get a text.
            if (columns.Any(c => c.FooterAction == "Sum"))
            {
                var footer = new StiFooterBand { Name = "Footer" };
                AddCellTexts(footer, columns, c => c.FooterAction == "Sum" ? "{Sum(view." + c.DataBoundName + ")}" : "", false);
                page.Components.Add(footer);
            }

            // The table is registered as "view" to match every "view." expression above; the
            // DataTable's own name plays no part here.
            report.RegData("view", dt.DefaultView);
            report.Dictionary.Synchronize();
            report.Render(false);
            return report;
        }

        /// <summary>
        /// Lays the cells side by side on one line of the band, each as wide as its Width.
        /// </summary>
        static void AddCellTexts(StiContainer band, List<ReportCell> cells, Func<ReportCell, string> text, bool isHeader)
        {
            // left accumulates widths, so cells 1, 2 and 1.5 wide start at 0, 1 and 3. Every cell
            // starts at the band's top with its own height.
            double left = 0;
            foreach (ReportCell cell in cells)
            {
                band.Components.Add(new StiText(new RectangleD(left, 0, cell.Width, cell.Height), text(cell))
                {
                    Name = (isHeader ? "Title" : "Cell") + cell.DataBoundName,
                    HorAlignment = cell.HorAlignment,
                    VertAlignment = cell.VertAlignment,
                    Font = isHeader ? cell.FontHeader : cell.Font,
                    ShrinkFontToFit = cell.ShrinkFontToFit,
                    Angle = cell.Angle,
                    ComponentStyle = isHeader ? null : cell.DataStyle,
                    Conditions = cell.IsSetCondition && cell.Conditions != null ? cell.Conditions : new StiConditionsCollection()
                });
                left += cell.Width;
            }
        }

        /// <summary>
        /// The table report of GetReportWithDataTable over a list: each public property of T becomes
        /// a column of the same name.
        /// </summary>
        public static StiReport GetReportWithDynamic<T>(IEnumerable<T> list, List<ReportCell> reportCells, string reportTitle, string reportSubTitle,
            string[] sortColumnDirection = null)
        {
            // Only sortColumnDirection is passed on; page breaks, group rows and the date row keep
            // their defaults of false, true and true.
            return GetReportWithDataTable(list.ToDataTable(), reportCells, reportTitle, reportSubTitle, sortColumnDirection);
        }

        /// <summary>
        /// A column chart over data: dataBoundFieldName gives each column's argument and every
        /// visible cell one series of values, in chartParameters order ("ASC"/"DESC" and column
        /// pairs).
        /// </summary>
        public static StiReport GetChart(DataTable data, string dataBoundFieldName, List<ReportCell> cells, string reportTitle, string reportSubTitle,
            string[] chartParameters = null, bool isPermission = false)
        {
            // Passing true adds the date and time row to the title band.
            StiReport report = CreateTitledReport(reportTitle, reportSubTitle, true);
            StiPage page = report.Pages[0];

            StiChart chart = new StiChart();
            chart.Name = "mainChart";
            // The chart starts 0.6 below the top and spans the full 7.5 width used by the title
            // rows.
            chart.ClientRectangle = new RectangleD(0, 0.6, 7.5, 4.2);
            chart.Sort = chartParameters ?? new string[0];
            chart.Area = new StiClusteredColumnArea { Chart = chart };
            chart.Legend = new StiLegend { Chart = chart, Direction = StiLegendDirection.RightToLeft, VertAlignment = StiLegendVertAlignment.Bottom };
            // One clustered column series per cell not marked NotShowInReport. Unlike the table
            // report, group cells are not filtered out here, and a series title falls back to a
            // resource lookup when the cell's Title is empty.
            foreach (ReportCell cell in cells.Where(c => !c.NotShowInReport))
            {
                chart.Series.Add(new StiClusteredColumnSeries
                {
                    Chart = chart,
                    Title = string.IsNullOrEmpty(cell.Title) ? ResourcesHelper.GetMessageFromResource(cell.DataBoundName) : cell.Title,
                    ArgumentDataColumn = data.TableName + "." + dataBoundFieldName,
                    ValueDataColumn = data.TableName + "." + cell.DataBoundName
                });
            }
            chart.Page = page;
            chart.Parent = page;
            page.Components.Add(chart);

            report.RegData(data);
            report.Dictionary.Synchronize();
            report.Render(false);
            return report;
        }

        /// <summary>
        /// A column chart with one series per distinct seriesDataColumn value, titled from
        /// seriesTitleColumn: argumentDataColumn gives each column's argument and valueDataColumn
        /// its value.
        /// </summary>
        public static StiReport GetChart(DataTable data, string argumentDataColumn, string valueDataColumn, string seriesDataColumn, string seriesTitleColumn,
            string reportTitle, string reportSubTitle)
        {
            StiReport report = CreateTitledReport(reportTitle, reportSubTitle, true);
            StiPage page = report.Pages[0];

            StiChart chart = new StiChart();
            chart.Name = "mainChart";
            chart.ClientRectangle = new RectangleD(0, 0.6, 7.5, 4.2);
            chart.Area = new StiClusteredColumnArea { Chart = chart };
            chart.Legend = new StiLegend { Chart = chart, Direction = StiLegendDirection.RightToLeft, VertAlignment = StiLegendVertAlignment.Bottom };
            // Rows are grouped by the string form of seriesDataColumn, so DBNull values fall
            // together under the empty string. An empty table yields no series.
            foreach (var series in data.AsEnumerable().GroupBy(r => Convert.ToString(r[seriesDataColumn])))
            {
                // Each series reads its own rows, registered under a name of its own.
                string sourceName = data.TableName + "_" + series.Key;
                // For table "Sales" with series values "A" and "B", this registers "Sales_A" and
                // "Sales_B". Only these per-series copies are registered, not the whole table.
                report.RegData(sourceName, series.CopyToDataTable().DefaultView);
                chart.Series.Add(new StiClusteredColumnSeries
                {
                    Chart = chart,
                    Title = Convert.ToString(series.First()[seriesTitleColumn]),
                    ArgumentDataColumn = sourceName + "." + argumentDataColumn,
                    ValueDataColumn = sourceName + "." + valueDataColumn
                });
            }
            chart.Page = page;
            chart.Parent = page;
            page.Components.Add(chart);

            report.Dictionary.Synchronize();
            report.Render(false);
            return report;
        }

        /// <summary>
        /// Renders the report template mrtFileName from DirectoryReportPath over dataTable with the
        /// given variables; a missing template throws.
        /// </summary>
        public static StiReport GetReportWithMRT(string mrtFileName, DataTable dataTable, StiVariablesCollection variables)
        {
            StiReport report = new StiReport();
            report.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Path.Combine(DirectoryReportPath, mrtFileName)));
            // Variables the template lacks are added as given; variables it already has keep their
            // definition and take only the new value.
            foreach (StiVariable variable in variables)
            {
                if (report.Dictionary.Variables[variable.Name] == null)
                    report.Dictionary.Variables.Add(variable);
                else
                    report.Dictionary.Variables[variable.Name].Value = variable.Value;
            }
            // Registered under the table's TableName, which is the name the template's data
            // sources see after Synchronize.
            report.RegData(dataTable);
            report.Dictionary.Synchronize();
            report.Render(false);
            return report;
        }

        #region محل قرار گیری  لوگو

        /// <summary>
        /// متد تمایش تصویری از لوگو
        /// </summary>
        /// <returns></returns>
        public static Image GetImageLogo()
        {
            // When Logo holds no bytes, a black-on-white "LOGO" image in 28-point bold Tahoma is
            // returned instead.
            if (Logo.IsCollectionNullOrEmpty())
                return CreateTextImage("LOGO"
                    , new Font("Tahoma", 28, FontStyle.Bold)
                    , Color.Black
                    , Color.White);

            // Image.FromStream needs its stream to stay open for the image's lifetime, so the
            // stream is left undisposed here.
            MemoryStream ms = new MemoryStream(Logo);
            return Image.FromStream(ms);
        }

        /// <summary>
        /// متد ایجاد تصویر
        /// </summary>
        /// <param name="Text">متن درون تصویر</param>
        /// <param name="Font">فونت متن</param>
        /// <param name="TextColor">رنگ متن</param>
        /// <param name="BackColor">رنگ زمینه</param>
        private static Image CreateTextImage(string Text, Font Font, Color TextColor, Color BackColor)
        {
            // A 1x1 bitmap exists only to obtain a Graphics for MeasureString; both are disposed
            // before the real bitmap is made at the measured size.
            Image img = new Bitmap(1, 1);

            Graphics drawing = Graphics.FromImage(img);

            //Measure string.
            SizeF textSize = drawing.MeasureString(Text, Font);

            img.Dispose();
            drawing.Dispose();

            // The measured size is truncated to whole pixels, so 120.7 by 45.3 gives a 120 by 45
            // bitmap.
            img = new System.Drawing.Bitmap((int)textSize.Width, (int)textSize.Height);

            drawing = Graphics.FromImage(img);

            // The background is filled before the text is drawn from the top-left corner.
            drawing.Clear(BackColor);

            Brush textBrush = new SolidBrush(TextColor);

            drawing.DrawString(Text, Font, textBrush, 0, 0);

            drawing.Save();

            textBrush.Dispose();
            drawing.Dispose();

            return img;
        }
        #endregion
    }
}
