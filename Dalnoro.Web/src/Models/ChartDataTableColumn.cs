/*
 * One cell of a chart data table row, holding a card number, an integer value with a display
 * string beside it, and two flags that mark sum or total cells.
 */
using System.Diagnostics;

namespace Dalnoro.Web.Models
{
    public class ChartDataTableColumn
    {
        #region ctor(s)
        public ChartDataTableColumn()
        {
            // Only ValueString gets a start value, so it is an empty string rather than null;
            // CardNo and Value stay zero and both flags stay false until set.
            ValueString = "";
        }
        #endregion ctor(s)

        #region Private Properties
        private int _cardNo;
        private int _value;
        private string _valueStr;
        private bool _isSum;
        private bool _isTotal;
        #endregion Private Properties

        #region Public Properties
        public int CardNo { [DebuggerStepThrough] get => _cardNo; [DebuggerStepThrough] set => _cardNo = value; }
        public int Value { [DebuggerStepThrough] get => _value; [DebuggerStepThrough] set => _value = value; }
        public string ValueString { [DebuggerStepThrough] get => _valueStr; [DebuggerStepThrough] set => _valueStr = value; }
        public bool IsSum { [DebuggerStepThrough] get => _isSum; [DebuggerStepThrough] set => _isSum = value; }
        public bool IsTotal { [DebuggerStepThrough] get => _isTotal; [DebuggerStepThrough] set => _isTotal = value; }
        #endregion Public Properties
    }
}
