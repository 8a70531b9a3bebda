/*
 * Holds the layout, grouping, style and condition settings for one report cell as plain settable
 * properties. The constructor gives each new cell the defaults its report code starts from, and
 * the rest keep their type defaults until set. Parent links a cell to another cell, so cells can
 * form a tree. The class has no behaviour of its own: whatever reads a cell decides what each
 * value means.
 */
using Stimulsoft.Report.Components;
using System;
using System.Drawing;
using Stimulsoft.Base.Drawing;
using Dalnoro.SharedConcepts;
using DalnoroDefinitions = Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Report.Base
{
    public class ReportCell
    {
        /// <summary>
        /// Sets the defaults. Values not set here, such as Width, Index, Title and Conditions,
        /// start as 0, false or null.
        /// </summary>
        public ReportCell()
        {
            this.DockStyle = StiDockStyle.Top;
            // The default height is 20.6 in the report's own units, and the docking is Top.
            this.Height = 20.6;

            this.HorAlignment = StiTextHorAlignment.Center;
            this.VertAlignment = StiVertAlignment.Center;

            // Each cell gets its own pair of Font objects in "B Yekan" at size 9, bold for
            // FontHeader and regular for Font. Font is IDisposable, so replacing them leaves the
            // old objects to be disposed or collected.
            this.FontHeader = new Font("B Yekan", 9, FontStyle.Bold);
            // Starts false while Conditions stays null until assigned.
            this.IsSetCondition = false;
            this.Font = new Font("B Yekan", 9);

            // New cells sort their groups in ascending order.
            this.GroupSortDirection = StiGroupSortDirection.Asc;

            this.DataStyle = "PW_Data1";

            // Grouping text is right-aligned by default, while cell text is centred on both axes.
            this.GroupHorAlignment = StiTextHorAlignment.Right;
        }

        public int Index { get; set; }
        public string DataBoundName { get; set; }

        public double Width { get; set; }
        public double Height { get; set; }

        /// <summary>
        /// Nothing here stops a cell from being set as its own Parent, or from forming a cycle.
        /// </summary>
        public ReportCell Parent { get; set; }

        public string FooterAction { get; set; }
        public string GroupFooterAction { get; set; }

        public StiDockStyle DockStyle { get; set; }

        public int Offset { get; set; }

        public string ParametrValue { get; set; }

        public bool IsGroupByEntity { get; set; }
        public string GroupByDataBoundName { get; set; }
        public bool PageBreakAfterPerInfo { get; set; }
        public bool NotShowInReport { get; set; }
        public string Title { get; set; }
        public string FunctionName { get; set; }

        public bool IsShowGroupFooter { get; set; }

        public string GroupName { get; set; }

        public StiTextHorAlignment HorAlignment { get; set; }

        public StiVertAlignment VertAlignment { get; set; }

        public string GroupTitle { get; set; }

        public Font FontHeader { get; set; }
        public Font Font { get; set; }

        public string GroupFooterSubTitle { get; set; }

        public bool IsSetCondition { get; set; }

        public StiGroupSortDirection GroupSortDirection { get; set; }

        /// <summary>
        /// Null until a caller assigns a collection.
        /// </summary>
        public StiConditionsCollection Conditions { get; set; }

        public string DataStyle { get; set; }

        public DalnoroDefinitions.RsTypeEnumeration RSType { get; set; }

        public bool ShrinkFontToFit { get; set; }

        public StiTextHorAlignment GroupHorAlignment { get; set; }

        public float Angle { get; set; }
    }
}
