using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using System;
using System.Collections.Generic;

namespace Dalnoro.SharedConcepts.ApiParamModels
{
    /// <summary>
    /// The Params karkard Get Attendance Report.
    /// </summary>
    public class ParamsKarkardGetAttendanceReport
    {
        /// <summary>
        /// Gets or sets the value of predicate
        /// </summary>
        public ServicePredicateBuilder<DtoEmployeeSummaryInformation> Predicate { get; set; }

        /// <summary>
        /// Gets or sets the value of Start date
        /// </summary>
        public DateTime StartDate { get; set; }

        /// <summary>
        /// Gets or sets the value of end date
        /// </summary>
        public DateTime EndDate { get; set; }

        /// <summary>
        /// Gets or sets the value of the start time.
        /// </summary>
        public int StartTime { get; set; }

        /// <summary>
        /// Gets or sets the value of the end time.
        /// </summary>
        public int EndTime { get; set; }

        /// <summary>
        /// Gets or sets the value of the manual dataFile.
        /// </summary>
        public bool ManualDataFile { get; set; }

        /// <summary>
        /// Gets or sets the value of apply time independently.
        /// </summary>
        public bool ApplyTimeIndependently { get; set; }

        /// <summary>
        /// Gets or sets the value of the shift numbers.
        /// </summary>
        public List<short> ShiftNumbers { get; set; }

        /// <summary>
        /// Gets or sets the value of the device ids.
        /// </summary>
        public List<int> DeviceIds { get; set; }

        /// <summary>
        /// Gets or sets the value of the types of dataFile.
        /// </summary>
        public DataFileTypeEnumeration TypeOfDataFile { get; set; }
    }
}
