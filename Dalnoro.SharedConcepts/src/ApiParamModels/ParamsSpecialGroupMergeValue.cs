/*
 * Carries two integer ids, a source and a destination special group value, stored through
 * pass-through properties with no checks.
 */
namespace Dalnoro.SharedConcepts.ApiParamModels
{
    using System.Diagnostics;
    public class ParamsSpecialGroupMergeValue
    {
        /// <summary>
        /// Both ids start at zero and accept any int, including the same id on both sides.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int sourceSpecialGroupValueId;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int destinationSpecialGroupValueId;
        public ParamsSpecialGroupMergeValue() : 
                base()
        {
        }
        public int SourceSpecialGroupValueId
        {
            get
            {
                return this.sourceSpecialGroupValueId;
            }
            set
            {
                this.sourceSpecialGroupValueId = value;
            }
        }
        public int DestinationSpecialGroupValueId
        {
            get
            {
                return this.destinationSpecialGroupValueId;
            }
            set
            {
                this.destinationSpecialGroupValueId = value;
            }
        }
    }
}
