// Stand-in for the Stimulsoft report engine (rendering), see StiReport.cs.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Report.Chart;
using Stimulsoft.Report.Components;

namespace Stimulsoft.Report.Engine
{
    /// <summary>
    /// Renders each page of a report into one rendered page of text lines: bands print once,
    /// a data band prints once per row of its data source (after its sort), a group header band
    /// before it prints when its condition changes, footer bands after it print totals, and a
    /// chart prints one line per data row.
    /// </summary>
    public class StiEngine
    {
        static readonly Regex Expression = new Regex(@"\{([^{}]*)\}");
        readonly StiReport report;
        StiPage rendered;
        double line;
        int lineNumber;

        public StiEngine(StiReport report) { this.report = report; }

        public void Render()
        {
            foreach (StiPage page in report.Pages)
            {
                // Each template page gives exactly one rendered page however many lines it holds,
                // and paper size, margins and CanBreak are ignored, while Stimulsoft breaks long
                // output across pages.
                rendered = new StiPage(report) { Name = page.Name, RightToLeft = page.RightToLeft };
                line = 0;
                var components = page.Components.ToList();
                for (int i = 0; i < components.Count; i++)
                {
                    var component = components[i];
                    // Conditions and Interaction are never applied here, while Stimulsoft applies
                    // conditional formatting.
                    if (!component.Enabled) continue;
                    if (component is StiDataBand dataBand)
                    {
                        var group = i > 0 ? components[i - 1] as StiGroupHeaderBand : null;
                        var after = components.Skip(i + 1).TakeWhile(c => c is StiGroupFooterBand || c is StiFooterBand).ToList();
                        RenderData(dataBand, group, after);
                        i += after.Count;
                    }
                    else if (component is StiGroupHeaderBand && i + 1 < components.Count && components[i + 1] is StiDataBand)
                        continue;
                    else if (component is StiChart chart)
                        RenderChart(chart);
                    else
                        Print(component, null, null);
                }
                report.RenderedPages.Add(rendered);
            }
        }

        void RenderData(StiDataBand band, StiGroupHeaderBand group, List<StiComponent> footers)
        {
            var rows = report.DataStore.GetRows(band.DataSourceName) ?? new List<Dictionary<string, object>>();
            IEnumerable<Dictionary<string, object>> sorted = rows;
            var keys = new List<KeyValuePair<string, bool>>();
            if (group != null && group.SortDirection != StiGroupSortDirection.None)
                keys.Add(new KeyValuePair<string, bool>(group.Condition, group.SortDirection == StiGroupSortDirection.Descending));
            var sort = band.Sort ?? new string[0];
            for (int s = 0; s + 1 < sort.Length; s += 2)
                if (!string.IsNullOrEmpty(sort[s + 1]))
                    keys.Add(new KeyValuePair<string, bool>("{" + band.DataSourceName + "." + sort[s + 1] + "}", string.Equals(sort[s], "DESC", StringComparison.OrdinalIgnoreCase)));
            IOrderedEnumerable<Dictionary<string, object>> ordered = null;
            foreach (var key in keys)
            {
                Func<Dictionary<string, object>, object> value = r => SortValue(key.Key, r);
                ordered = ordered == null
                    ? (key.Value ? sorted.OrderByDescending(value) : sorted.OrderBy(value))
                    : (key.Value ? ordered.ThenByDescending(value) : ordered.ThenBy(value));
            }
            var list = (ordered ?? sorted).ToList();

            var groupFooters = footers.OfType<StiGroupFooterBand>().ToList();
            string current = null;
            var groupRows = new List<Dictionary<string, object>>();
            foreach (var row in list)
            {
                if (group != null)
                {
                    var key = Resolve(group.Condition, row, null);
                    if (current == null || key != current)
                    {
                        if (current != null) foreach (var f in groupFooters) Print(f, null, groupRows);
                        groupRows = new List<Dictionary<string, object>>();
                        current = key;
                        Print(group, row, null);
                    }
                }
                groupRows.Add(row);
                lineNumber = groupRows.Count;
                Print(band, row, null);
            }
            if (group != null && current != null) foreach (var f in groupFooters) Print(f, null, groupRows);
            foreach (var f in footers.OfType<StiFooterBand>()) Print(f, null, list);
        }

        object SortValue(string expression, Dictionary<string, object> row)
        {
            var m = Expression.Match(expression ?? "");
            if (!m.Success) return null;
            var value = Field(m.Groups[1].Value, row);
            return value is IComparable ? value : (value == null ? null : value.ToString());
        }

        void RenderChart(StiChart chart)
        {
            foreach (var series in chart.Series)
            {
                var argument = (series.ArgumentDataColumn ?? "").Split('.');
                var rows = report.DataStore.GetRows(argument[0]) ?? new List<Dictionary<string, object>>();
                foreach (var row in rows)
                {
                    var arg = Field(series.ArgumentDataColumn, row);
                    var val = Field(series.ValueDataColumn, row);
                    AddLine(new[] { Convert.ToString(arg, CultureInfo.InvariantCulture), Convert.ToString(val, CultureInfo.InvariantCulture) });
                }
            }
        }

        void Print(StiComponent component, Dictionary<string, object> row, List<Dictionary<string, object>> rows)
        {
            if (component is StiText text)
            {
                AddLine(new[] { Resolve(text.Text, row, rows) });
                return;
            }
            if (component is StiContainer container)
            {
                var texts = container.Components.OfType<StiText>().Where(t => t.Enabled)
                    .OrderBy(t => t.Top).ThenBy(t => t.Left).ToList();
                if (texts.Count == 0) return;
                foreach (var lineTexts in texts.GroupBy(t => t.Top))
                    AddLine(lineTexts.Select(t => Resolve(t.Text, row, rows)).ToArray());
            }
        }

        void AddLine(string[] cells)
        {
            double left = 0;
            foreach (var cell in cells)
            {
                rendered.Components.Add(new StiText(new RectangleD(left, line, 1, 1), cell));
                left += 1;
            }
            line += 1;
        }

        /// <summary>
        /// Replaces each {expression}: Source.Column gives the current row's value, Line its number in
        /// its group (or the band when there are no groups), Sum(Source.Column)
        /// and Count() give totals over the rows printed so far, and a name gives a variable's value.
        /// </summary>
        string Resolve(string text, Dictionary<string, object> row, List<Dictionary<string, object>> rows)
        {
            if (string.IsNullOrEmpty(text)) return text ?? "";
            return Expression.Replace(text, m =>
            {
                var expr = m.Groups[1].Value.Trim();
                if (rows != null && expr.StartsWith("Sum(", StringComparison.OrdinalIgnoreCase) && expr.EndsWith(")"))
                {
                    var field = expr.Substring(4, expr.Length - 5);
                    return rows.Sum(r => ToDecimal(Field(field, r))).ToString(CultureInfo.InvariantCulture);
                }
                if (rows != null && expr.Equals("Count()", StringComparison.OrdinalIgnoreCase))
                    return rows.Count.ToString(CultureInfo.InvariantCulture);
                if (row != null && expr == "Line")
                    return lineNumber.ToString(CultureInfo.InvariantCulture);
                if (row != null && expr.Contains("."))
                    return Convert.ToString(Field(expr, row), CultureInfo.InvariantCulture);
                // Any other expression is looked up as a variable name and gives an empty string
                // when none matches, while Stimulsoft evaluates it as a full expression.
                var variable = report.Dictionary.Variables[expr];
                return variable != null ? variable.Value : "";
            });
        }

        static object Field(string expression, Dictionary<string, object> row)
        {
            if (expression == null || row == null) return null;
            var name = expression.Substring(expression.IndexOf('.') + 1);
            object value;
            return row.TryGetValue(name, out value) && !(value is DBNull) ? value : null;
        }

        static decimal ToDecimal(object value)
        {
            if (value == null) return 0;
            decimal d;
            return decimal.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture), NumberStyles.Any, CultureInfo.InvariantCulture, out d) ? d : 0;
        }
    }
}
