/*
 * Plain settable holder for three logging settings: a byte control type, a short maximum threshold
 * and a short clearing percentage.
 */
using Dalnoro.Common;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Framework.BusinessBase.Dalnoro.Dto
{
    public class LoggingConfiguration 
    {
        public byte LoggingControlType { get; set; }

        public short LoggingThresholdMaximum { get; set; }

        public short LoggingClearingPercentage { get; set; }
    }
}
