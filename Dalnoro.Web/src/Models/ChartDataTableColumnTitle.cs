/*
 * Header entry for one chart data table column, pairing a card number with a title, a subtitle and
 * a sum flag; ChartDataTableColumn repeats the CardNo and IsSum fields for its cells.
 */
using System.Diagnostics;

namespace Dalnoro.Web.Models
{
    public class ChartDataTableColumnTitle
    {
        #region ctor(s)
        public ChartDataTableColumnTitle()
        {
            // Both strings start empty rather than null, so a view can render them without null
            // checks, while CardNo stays zero and IsSum false until set.
            Title = "";
            SubTitle = "";
        }
        #endregion ctor(s)

        #region Private Properties
        private int _cardNo;
        private string _title;
        private string _subTitle;
        private bool _isSum;
        #endregion Private Properties

        #region Public Properties
        public int CardNo { [DebuggerStepThrough] get => _cardNo; [DebuggerStepThrough] set => _cardNo = value; }
        public string Title { [DebuggerStepThrough] get => _title; [DebuggerStepThrough] set => _title = value; }
        public string SubTitle { [DebuggerStepThrough] get => _subTitle; [DebuggerStepThrough] set => _subTitle = value; }
        public bool IsSum { [DebuggerStepThrough] get => _isSum; [DebuggerStepThrough] set => _isSum = value; }
        #endregion Public Properties
    }
}
