/*
 * Describes one shift renumbering request: an old and a new shift number as short values and a
 * DeactiveShift flag, each kept in its own field behind a pass-through property.
 */
namespace Dalnoro.SharedConcepts.ApiParamModels
{
    using System.Diagnostics;
    public class ParamsShiftChangeNumber
    {
        /// <summary>
        /// Both numbers are short, so they hold values from -32768 to 32767 and start at zero,
        /// while DeactiveShift starts false.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private short oldShiftNumber;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private short newShiftNumber;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool deactiveShift;
        public ParamsShiftChangeNumber() : 
                base()
        {
        }
        public short OldShiftNumber
        {
            get
            {
                return this.oldShiftNumber;
            }
            set
            {
                this.oldShiftNumber = value;
            }
        }
        public short NewShiftNumber
        {
            get
            {
                return this.newShiftNumber;
            }
            set
            {
                this.newShiftNumber = value;
            }
        }
        public bool DeactiveShift
        {
            get
            {
                return this.deactiveShift;
            }
            set
            {
                this.deactiveShift = value;
            }
        }
    }
}
