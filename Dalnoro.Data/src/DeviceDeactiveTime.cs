using System;
using System.Linq.Expressions;
using System.ComponentModel.DataAnnotations;
using Dalnoro.Data.Metadata;

using Dalnoro.SharedConcepts;

namespace Dalnoro.Data
{
    [MetadataType(typeof(DeviceDeactiveTimeMetadata))]
    public class DeviceDeactiveTime : EntityBaseType
    {
        /// <summary>
        /// This table name is singular, unlike Devices, so hand-written queries must use this
        /// constant rather than a pluralised form.
        /// </summary>
        public const String TableName = "DeviceDeactiveTime";

        public DeviceDeactiveTime()
        {
        }
        
        /// <summary>
        /// Gets or sets the value of Id 
        /// </summary>
        public Int32 Id { get; set; }
        /// <summary>
        /// Gets or sets the value of StartTime 
        /// </summary>
        public Int32 StartTime { get; set; }
        /// <summary>
        /// Gets or sets the value of EndTime 
        /// </summary>
        public Int32 EndTime { get; set; }
        private Int32? _StartTimeStandardTime = null;
        /// <summary>
        /// Gets or sets the value of StartTime in Time standard format
        /// </summary>
        public Int32 StartTimeStandardTime 
        { 
            get
            {
                // The converted start time is computed once, on the first read, and kept. Later
                // changes to StartTime do not update it, and assigning StartTimeStandardTime never
                // writes back to StartTime.
                return (_StartTimeStandardTime = _StartTimeStandardTime == null ? StartTime.SecondsToTime() : _StartTimeStandardTime).Value;
            }
            set { _StartTimeStandardTime = value; }
        }
        private Int32? _EndTimeStandardTime = null;
        /// <summary>
        /// Gets or sets the value of EndTime in Time standard format
        /// </summary>
        public Int32 EndTimeStandardTime 
        { 
            get
            {
                // Same caching as the start time: EndTime is read only while the cache is empty,
                // so set EndTime before the first read of this property.
                return (_EndTimeStandardTime = _EndTimeStandardTime == null ? EndTime.SecondsToTime() : _EndTimeStandardTime).Value;
            }
            set { _EndTimeStandardTime = value; }
        }
    }
}
