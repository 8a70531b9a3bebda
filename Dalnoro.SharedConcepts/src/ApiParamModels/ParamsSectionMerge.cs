/*
 * Names two section numbers, a source and a destination, stored as plain ints through pass-through
 * properties.
 */
namespace Dalnoro.SharedConcepts.ApiParamModels
{
    using System.Diagnostics;
    public class ParamsSectionMerge
    {
        /// <summary>
        /// Both start at zero, and nothing here rejects equal source and destination numbers or
        /// negative values.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int sourceSectionNumber;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int destinationSectionNumber;
        public ParamsSectionMerge() : 
                base()
        {
        }
        public int SourceSectionNumber
        {
            get
            {
                return this.sourceSectionNumber;
            }
            set
            {
                this.sourceSectionNumber = value;
            }
        }
        public int DestinationSectionNumber
        {
            get
            {
                return this.destinationSectionNumber;
            }
            set
            {
                this.destinationSectionNumber = value;
            }
        }
    }
}
