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
        static string _DirectoryReportPath;
        static string _DirectoryThemesPath;
        static byte[] _Logo;
        static StiReport report;

        /// <summary>
        /// Builds a pie chart on the first page of TitleReport.mrt, fills its title, subtitle,
        /// Persian date and time variables, and returns the rendered report, or null when that
        /// template file is missing.
        /// </summary>
        public static StiReport GetPieChart(DataTable data, string argumentDataColumn, ReportCell valueDataColumn, string ReportTitle, string ReportSubTitle)
        {
            StiReport report = new StiReport();
            report.ScriptLanguage = StiReportLanguageType.CSharp;

            var titleReportValue = Path.Combine(AppDomain.CurrentDomain.BaseDirectory
                           , Path.Combine(DirectoryReportPath, "TitleReport.mrt"));

            // A missing template yields null rather than an exception, so callers must check the
            // result before use.
            if (!File.Exists(titleReportValue)) return null;

            report.Load(titleReportValue);
            report.EngineVersion = StiEngineVersion.EngineV2;
            report.AutoLocalizeReportOnRun = false;

            report.ReportGuid = Guid.NewGuid().ToString();
            report.ReportName = "Report";
            report.ReportAlias = "mainRep";

            // The template must define Title, SubTitle, ReportDate and ReportTime variables, or
            // these indexers fail.
            report.Dictionary.Variables["Title"].Value = ReportTitle;
            report.Dictionary.Variables["SubTitle"].Value = ReportSubTitle;
            report.Dictionary.Variables["ReportDate"].Value = DalnoroDateAndTimeMethods.GetCurrentPersianDate();
            report.Dictionary.Variables["ReportTime"].Value = DateTime.Now.ToString("HH:mm");

            // The template's own referenced assemblies are kept and these two are appended, so
            // report scripts can use types from both libraries.
            var referencedAssemblies = new List<string>();
            referencedAssemblies.AddRange(report.ReferencedAssemblies);

            referencedAssemblies.Add("Dalnoro.Report.dll");
            referencedAssemblies.Add("Dalnoro.SharedConcepts.dll");

            report.ReferencedAssemblies = referencedAssemblies.ToArray();

            // Only the first page of the template is changed and receives the chart.
            StiPage page1 = report.Pages[0];
            page1.PaperSize = System.Drawing.Printing.PaperKind.A4;
            page1.CanBreak = false;
            // With ReportUnit set to inches, these are 0.2 inch margins with 0.5 inch on one side;
            // the chart rectangle below also uses inches.
            page1.Margins = new StiMargins(.2, .2, .5, .2);
            page1.RightToLeft = true;

            report.ReportUnit = StiReportUnitType.Inches;
            page1.ExcelSheetValue = null;
            page1.Interaction = null;

            StiChart chart = new StiChart();
            chart.ClientRectangle = new RectangleD(0, 0.6, 6.25, 4.2);
            chart.CustomStyleName = "";
            chart.IsAnimation = false;
            chart.Name = "mainChart";
            chart.Sort = new string[0];
            chart.DockStyle = StiDockStyle.None;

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
            // Series columns are bound as "TableName.Column", so the table name must match the
            // name RegData registers for the data below.
            series1.ArgumentDataColumn = data.TableName + "." + argumentDataColumn;
            series1.ValueDataColumn = data.TableName + "." + valueDataColumn.DataBoundName;
            series1.DrillDownPageGuid = null;

            StiCenterAxisLabels seriesLabels1 = new StiCenterAxisLabels();
            seriesLabels1.MarkerSize = new System.Drawing.Size(0, 0);
            seriesLabels1.ValueTypeSeparator = "-";
            seriesLabels1.Width = 0;
            seriesLabels1.Brush = new StiSolidBrush(Color.White);
            seriesLabels1.Font = new System.Drawing.Font("Tahoma", 7.5f);

            StiOutsidePieLabels outsidePieLabels1 = new StiOutsidePieLabels();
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

            chart.Series.Clear();
            chart.Series.AddRange(new Stimulsoft.Report.Chart.IStiSeries[] { series1 });


            page1.Components.Add(chart);
            // Data is registered after the chart is added and the dictionary is synchronized
            // before Render, so the bound column names resolve.
            report.RegData(data);
            report.Dictionary.Synchronize();

            report.Render(false);

            return report;
        }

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
                // An empty or null setting falls back to the default folder name, which is
                // relative to the application base directory.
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
        /// Renders a clone of the given report against data registered as "view"; with UsePrinter
        /// the clone is returned alone, otherwise its pages are appended to the given report.
        /// </summary>
        public static StiReport GetReport(StiReport report, System.Data.DataTable data)
        {
            try
            {
                StiReport newReport = ((StiReport)report.Clone());
                // GroupLine starts at the number of pages already rendered in the source report.
                newReport.GroupLine = report.RenderedPages.Items.Count();
                // Clearing the clone's data store removes any previously registered sources before
                // "view" is bound.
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
                // Any failure returns the source report unchanged, so the caller cannot tell that
                // nothing was appended.
                return report;
            }
        }



        #region محل قرار گیری  لوگو

        /// <summary>
        /// متد تمایش تصویری از لوگو
        /// </summary>
        /// <returns></returns>
        public static Image GetImageLogo()
        {
            // Without logo bytes, a generated image with the word LOGO in black on white is
            // returned instead.
            if (Logo.IsCollectionNullOrEmpty())
                return CreateTextImage("LOGO"
                    , new Font("Tahoma", 28, FontStyle.Bold)
                    , Color.Black
                    , Color.White);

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
            // A 1x1 bitmap only provides a Graphics object for measuring the text; the real bitmap
            // is sized afterwards.
            Image img = new Bitmap(1, 1);

            Graphics drawing = Graphics.FromImage(img);

            //Measure string.
            SizeF textSize = drawing.MeasureString(Text, Font);

            img.Dispose();
            drawing.Dispose();

            // Measured sizes are truncated to whole pixels, so text about 95.7 wide becomes a 95
            // pixel wide bitmap.
            img = new System.Drawing.Bitmap((int)textSize.Width, (int)textSize.Height);

            drawing = Graphics.FromImage(img);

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
