// Stand-in for the Stimulsoft report engine (components and drawing types), see StiReport.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using Stimulsoft.Base.Drawing;

namespace Stimulsoft.Base.Drawing
{
    public enum StiTextHorAlignment { Left, Center, Right, Width }
    public enum StiVertAlignment { Top, Center, Bottom }

    public struct RectangleD
    {
        public RectangleD(double x, double y, double width, double height) { X = x; Y = y; Width = width; Height = height; }
        public double X { get; set; }
        public double Y { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
    }

    public abstract class StiBrush { }

    public class StiSolidBrush : StiBrush
    {
        public StiSolidBrush() { }
        public StiSolidBrush(Color color) { Color = color; }
        public Color Color { get; set; }
    }
}

namespace Stimulsoft.Base.Design
{
    /// <summary>Marks a member a designer may show; no designer runs here.</summary>
    [AttributeUsage(AttributeTargets.All)]
    public class StiBrowsableAttribute : Attribute { }
}

namespace Stimulsoft.Report.Components
{
    public enum StiDockStyle { None, Left, Right, Top, Bottom, Fill }
    public enum StiGroupSortDirection { Ascending = 1, Descending = 2, None = 3, Asc = Ascending, Desc = Descending }

    public class StiMargins
    {
        public StiMargins() { }
        public StiMargins(double left, double right, double top, double bottom) { Left = left; Right = right; Top = top; Bottom = bottom; }
        public double Left { get; set; }
        public double Right { get; set; }
        public double Top { get; set; }
        public double Bottom { get; set; }
    }

    public class StiCondition
    {
        public string Expression { get; set; }
        public Color TextColor { get; set; }
        public Color BackColor { get; set; }
    }

    public class StiConditionsCollection : List<StiCondition> { }

    public class StiComponentsCollection : IEnumerable<StiComponent>
    {
        readonly List<StiComponent> items = new List<StiComponent>();
        readonly StiContainer owner;

        public StiComponentsCollection(StiContainer owner) { this.owner = owner; }
        public int Count { get { return items.Count; } }
        public StiComponent this[int index] { get { return items[index]; } }
        public StiComponent this[string name] { get { return items.FirstOrDefault(c => c.Name == name); } }
        public void Add(StiComponent component)
        {
            if (component.Parent == null) component.Parent = owner;
            items.Add(component);
        }
        public void AddRange(IEnumerable<StiComponent> components) { foreach (var c in components) Add(c); }
        public void Clear() { items.Clear(); }
        public IEnumerator<StiComponent> GetEnumerator() { return items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return items.GetEnumerator(); }
    }

    public abstract class StiComponent
    {
        public string Name { get; set; }
        public string Guid { get; set; }
        public RectangleD ClientRectangle { get; set; }
        public double Left { get { return ClientRectangle.X; } }
        public double Top { get { return ClientRectangle.Y; } }
        public double Width { get { return ClientRectangle.Width; } }
        public double Height { get { return ClientRectangle.Height; } }
        public StiDockStyle DockStyle { get; set; }
        public StiContainer Parent { get; set; }
        public StiPage Page { get; set; }
        public object Interaction { get; set; }
        public StiComponent MasterComponent { get; set; }
        public bool Enabled { get; set; } = true;
        public StiConditionsCollection Conditions { get; set; } = new StiConditionsCollection();

        internal virtual StiComponent Copy() { return (StiComponent)MemberwiseClone(); }
    }

    public class StiContainer : StiComponent
    {
        public StiContainer() { Components = new StiComponentsCollection(this); }
        public StiComponentsCollection Components { get; private set; }

        internal override StiComponent Copy()
        {
            var copy = (StiContainer)base.Copy();
            copy.Components = new StiComponentsCollection(copy);
            foreach (var c in Components) copy.Components.Add(c.Copy());
            return copy;
        }
    }

    public class StiText : StiComponent
    {
        /// <summary>
        /// Font, Brush and TextBrush start null here, while a Stimulsoft text starts with a default
        /// font, a transparent brush and black text.
        /// </summary>
        public StiText() { }
        public StiText(RectangleD rect) { ClientRectangle = rect; }
        public StiText(RectangleD rect, string text) { ClientRectangle = rect; Text = text; }
        public string Text { get; set; }
        public StiTextHorAlignment HorAlignment { get; set; }
        public StiVertAlignment VertAlignment { get; set; }
        public Font Font { get; set; }
        public StiBrush Brush { get; set; }
        public StiBrush TextBrush { get; set; }
        public bool WordWrap { get; set; }
        public bool ShrinkFontToFit { get; set; }
        public string ComponentStyle { get; set; }
        public float Angle { get; set; }
    }

    public abstract class StiBand : StiContainer { }
    public class StiReportTitleBand : StiBand { }
    public class StiPageHeaderBand : StiBand { }
    public class StiPageFooterBand : StiBand { }
    public class StiHeaderBand : StiBand { public bool PrintOnAllPages { get; set; } }
    /// <summary>Printed after the data band before it, over all its rows (Sum/Count expressions).</summary>
    public class StiFooterBand : StiBand { }

    public class StiGroupHeaderBand : StiBand
    {
        /// <summary>Expression whose value starts a new group, such as {view.Sec_No}.</summary>
        public string Condition { get; set; }
        public StiGroupSortDirection SortDirection { get; set; }
        public bool PrintOnAllPages { get; set; }
    }

    /// <summary>Printed after the rows of each group of the data band before it (Sum/Count expressions).</summary>
    public class StiGroupFooterBand : StiBand { public bool NewPageAfter { get; set; } }

    public class StiDataBand : StiBand
    {
        public string DataSourceName { get; set; }
        /// <summary>Pairs of "ASC"/"DESC" and a column name.</summary>
        public string[] Sort { get; set; } = new string[0];
        public string FilterColumn { get; set; }
    }

    public class StiPage : StiContainer
    {
        public StiPage() { }
        public StiPage(Stimulsoft.Report.StiReport report) { Report = report; }

        public Stimulsoft.Report.StiReport Report { get; set; }
        public PaperKind PaperSize { get; set; }
        public bool CanBreak { get; set; }
        public StiMargins Margins { get; set; } = new StiMargins();
        public bool RightToLeft { get; set; }
        public string ExcelSheetValue { get; set; }
        public double PageWidth { get; set; }
        public double PageHeight { get; set; }

        internal StiPage CloneFor(Stimulsoft.Report.StiReport report)
        {
            var copy = (StiPage)Copy();
            copy.Report = report;
            return copy;
        }
    }
}
