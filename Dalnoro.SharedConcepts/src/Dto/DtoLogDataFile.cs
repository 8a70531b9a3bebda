/*
 * Records one edit with the user, application, dates, the employee number and old and new time,
 * status, duration and previous-day values, and derives from those pairs a list of change kinds.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Newtonsoft.Json;
using System.ServiceModel;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoLogDataFile
    {
        [DataMember]
        public Int64 Id { get; set; }

        [DataMember]
        public Guid UserId { get; set; }

        [DataMember]
        public Int32 ApplicationId { get; set; }

        [DataMember]
        public string Username { get; set; }

        [DataMember]
        public string AddictionInformation
        {
            get; set;
        }

        [DataMember]
        public Int32 EditDate { get; set; }

        [DataMember]
        public Int32 EditTime { get; set; }

        [DataMember]
        public Int32 IoDate { get; set; }

        [DataMember]
        public Int32 Emp_No { get; set; }

        [DataMember]
        public Int32?  OldTime { get; set; }

        [DataMember]
        public Int32? NewTime { get; set; }

        [DataMember]
        public Int16? OldStatus { get; set; }

        [DataMember]
        public Int16? NewStatus { get; set; }

        [DataMember]
        public Int32? OldDuration { get; set; }

        [DataMember]
        public Int32? NewDuration { get; set; }

        [DataMember]
        public bool? OldPrevDay { get; set; }

        [DataMember]
        public bool? NewPrevDay { get; set; }

        /// <summary>
        /// Not marked DataMember, so the data contract does not serialize it, and it is rebuilt on
        /// every read.
        /// </summary>
        public List<ReportLogDataFileTypeEnumeration> ChangeType
        {
            get
            {
                List<ReportLogDataFileTypeEnumeration> lstType = new List<ReportLogDataFileTypeEnumeration>();
                // The Duration and Time checks are independent, so a row where both go from null
                // to set yields Insert twice.
                if(this.OldDuration == null && this.NewDuration != null)
                {
                    lstType.Add(ReportLogDataFileTypeEnumeration.Insert);
                }

                if (this.OldTime == null && this.NewTime != null)
                {
                    lstType.Add(ReportLogDataFileTypeEnumeration.Insert);
                }

                if (this.OldTime != null && this.NewTime == null)
                {
                    // Lifted equality counts two nulls as equal, so OldTime 480 to null with
                    // OldDuration 60 and NewDuration 60, or with both durations null, adds Delete.
                    if (this.OldDuration == this.NewDuration)
                    {
                        lstType.Add(ReportLogDataFileTypeEnumeration.Delete);
                    }
                }

                if (this.OldDuration != null && this.NewDuration == null)
                {
                    if (this.OldTime == this.NewTime)
                    {
                        lstType.Add(ReportLogDataFileTypeEnumeration.Delete);
                    }
                }

                // Lifted inequality treats null against a value as a change, so a status going
                // from null to 1 adds ChangeStatus.
                if (this.OldStatus != this.NewStatus)
                {
                    lstType.Add(ReportLogDataFileTypeEnumeration.ChangeStatus);
                }

                if (this.OldPrevDay != this.NewPrevDay)
                {
                    lstType.Add(ReportLogDataFileTypeEnumeration.ChangePrevDay);
                }

                // When no pair differs the list is empty, never null.
                return lstType;
            }
        }

    }
}
