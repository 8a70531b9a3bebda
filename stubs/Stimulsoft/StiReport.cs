// Stand-in for the Stimulsoft report engine, which is not served here. It is a plain renderer:
// a report holds pages of text components and data bands, data is registered by name, Render
// fills each data band once per row of its source (resolving {Source.Column} and {Variable}
// expressions), and the export services write the rendered rows as plain text or CSV.
// Only the members this project calls are present.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Dictionary;
using Stimulsoft.Report.Engine;
using Stimulsoft.Report.Export;

namespace Stimulsoft.Report
{
    public enum StiReportLanguageType { CSharp, VB, JS }
    public enum StiEngineVersion { EngineV1, EngineV2 }
    public enum StiReportUnitType { Centimeters, HundredthsOfInch, Inches, Millimeters, Pixels }
    public enum StiExportFormat { None, Pdf, Xps, Html, Html5, Text, Rtf, Word2007, Excel, Excel2007, ExcelXml, Csv, ImageJpeg, ImageTiff, ImagePng }

    public class StiReport : ICloneable
    {
        public StiReport()
        {
            Dictionary = new StiDictionary(this);
            DataStore = new StiDataCollection();
            Pages = new StiPagesCollection();
            RenderedPages = new StiPagesCollection();
            ReferencedAssemblies = new string[0];
            Pages.Add(new StiPage(this) { Name = "Page1" });
        }

        public StiDictionary Dictionary { get; private set; }
        public StiDataCollection DataStore { get; private set; }
        public StiPagesCollection Pages { get; private set; }
        public StiPagesCollection RenderedPages { get; private set; }
        public string[] ReferencedAssemblies { get; set; }
        public StiReportLanguageType ScriptLanguage { get; set; }
        public StiEngineVersion EngineVersion { get; set; }
        public StiReportUnitType ReportUnit { get; set; }
        public bool AutoLocalizeReportOnRun { get; set; }
        public string ReportGuid { get; set; }
        public string ReportName { get; set; }
        public string ReportAlias { get; set; }
        public string ReportFile { get; set; }
        public int GroupLine { get; set; }
        public bool IsRendered { get; private set; }

        /// <summary>Reads the variables a report template (.mrt) declares; a missing file throws.</summary>
        public void Load(string path)
        {
            var doc = XDocument.Load(path);
            ReportFile = path;
            foreach (var value in doc.Descendants("Variables").Elements())
            {
                // A template variable is stored as "category,name,alias,...".
                var parts = value.Value.Split(',');
                if (parts.Length > 1 && parts[1].Length > 0 && Dictionary.Variables[parts[1]] == null)
                    Dictionary.Variables.Add(new StiVariable(parts[1]));
            }
        }

        public void RegData(DataTable table)
        {
            RegData(table.TableName, table);
        }

        public void RegData(string name, object data)
        {
            DataStore.Add(name, data);
        }

        public void Render()
        {
            Render(true);
        }

        public void Render(bool showProgress)
        {
            RenderedPages.Clear();
            new StiEngine(this).Render();
            IsRendered = true;
        }

        /// <summary>
        /// Prints on the machine that runs the code. No printer stands behind this stand-in: the report is
        /// rendered (as the engine does before printing) and its pages go nowhere.
        /// </summary>
        public void Print(bool showPrintDialog = true)
        {
            if (!IsRendered)
                Render(false);
        }

        public object Clone()
        {
            var clone = (StiReport)MemberwiseClone();
            clone.Dictionary = Dictionary.CloneFor(clone);
            clone.DataStore = new StiDataCollection(DataStore);
            clone.Pages = new StiPagesCollection();
            foreach (StiPage page in Pages) clone.Pages.Add(page.CloneFor(clone));
            clone.RenderedPages = new StiPagesCollection();
            clone.RenderedPages.AddRange(RenderedPages);
            return clone;
        }

        public void ExportDocument(StiExportFormat format, Stream stream)
        {
            ExportDocument(format, stream, null);
        }

        public void ExportDocument(StiExportFormat format, Stream stream, StiExportSettings settings)
        {
            if (!IsRendered) Render(false);
            StiExportService.Write(this, stream, format == StiExportFormat.Excel || format == StiExportFormat.Excel2007
                || format == StiExportFormat.Csv ? "," : "\t", format == StiExportFormat.Html || format == StiExportFormat.Html5);
        }
    }

    public class StiPagesCollection : IEnumerable
    {
        readonly List<StiPage> items = new List<StiPage>();

        public StiPage this[int index] { get { return items[index]; } }
        public int Count { get { return items.Count; } }
        public IEnumerable<StiPage> Items { get { return items; } }
        public void Add(StiPage page) { items.Add(page); }
        public void AddRange(StiPagesCollection pages) { items.AddRange(pages.items); }
        public void Clear() { items.Clear(); }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }

    public class StiDataCollection : IEnumerable<KeyValuePair<string, object>>
    {
        readonly List<KeyValuePair<string, object>> items = new List<KeyValuePair<string, object>>();

        public StiDataCollection() { }
        internal StiDataCollection(StiDataCollection other) { items.AddRange(other.items); }

        public int Count { get { return items.Count; } }
        public void Add(string name, object data)
        {
            items.RemoveAll(i => string.Equals(i.Key, name, StringComparison.OrdinalIgnoreCase));
            items.Add(new KeyValuePair<string, object>(name, data));
        }
        public void Clear() { items.Clear(); }

        /// <summary>The rows of a registered source as column/value maps, or null when it is not registered.</summary>
        public List<Dictionary<string, object>> GetRows(string name)
        {
            var entry = items.FirstOrDefault(i => string.Equals(i.Key, name, StringComparison.OrdinalIgnoreCase));
            if (entry.Key == null) return null;
            var data = entry.Value;
            if (data is DataSet set) data = set.Tables.Count > 0 ? set.Tables[0] : null;
            if (data is DataTable table) data = table.DefaultView;
            var rows = new List<Dictionary<string, object>>();
            if (data is DataView view)
            {
                foreach (DataRowView row in view)
                    rows.Add(view.Table.Columns.Cast<DataColumn>().ToDictionary(c => c.ColumnName, c => row[c.ColumnName], StringComparer.OrdinalIgnoreCase));
            }
            else if (data is IEnumerable list)
            {
                foreach (var item in list)
                    rows.Add(item.GetType().GetProperties().Where(p => p.GetIndexParameters().Length == 0)
                        .ToDictionary(p => p.Name, p => p.GetValue(item, null), StringComparer.OrdinalIgnoreCase));
            }
            return rows;
        }

        public IEnumerator<KeyValuePair<string, object>> GetEnumerator() { return items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return items.GetEnumerator(); }
    }

    public interface IStiGlobalizationManager
    {
        string GetString(string name);
        object GetObject(string name);
    }

    public interface IStiGlobalizationManagerList
    {
        string[] GetTextGlobalizedNames();
        string[] GetImageGlobalizedNames();
    }

    // The engine's globalizable text and image slots; only the slot a manager here fills is named.
    public enum GlobalizedString
    {
        CollectionOewner
    }

    public enum GlobalizedImageString
    {
    }
}
