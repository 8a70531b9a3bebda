/*
 * Extends the shared employee summary DTO with display-ready text for a report. Gender and cut
 * status become localized labels via ResourcesHelper, and the SpecialGroupNValue members are
 * re-exposed under shorter names. The integer employment and end dates become Persian-format
 * strings. It also adds stored contact and personal fields, each a plain property the caller
 * fills.
 */
using Dalnoro.Report.Base;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Reporting;
using System;
using System.Diagnostics;

namespace Dalnoro.Report.DtoReports
{
    public class EmployeeInfo : DtoEmployeeSummaryInformation
    {
        public string GenderTitle
        {
            get
            {
                // Only an exact match with the resource-read value yields the "Man" message; any
                // other Gender, including an unexpected one, yields "Woman".
                return Gender == EmbeddedResourceLoader.ReadInt32(12796) ? ResourcesHelper.GetMessageFromResource("Man") : ResourcesHelper.GetMessageFromResource("Woman");
            }
        }

        public string IsCutTitle
        {
            get
            {
                // IsCut true maps to the "SitIn" message and false to "Normal", both looked up by
                // key in the resource messages.
                return IsCut ? ResourcesHelper.GetMessageFromResource("SitIn") : ResourcesHelper.GetMessageFromResource("Normal");
            }
        }
        /// <summary>
        /// The five SpecialGroup getters only pass through the matching base-class value, giving
        /// report columns names without the Value suffix.
        /// </summary>
        public string SpecialGroup1
        {
            get
            {
                return SpecialGroup1Value;
            }
        }
        public string SpecialGroup2
        {
            get
            {
                return SpecialGroup2Value;
            }
        }
        public string SpecialGroup3
        {
            get
            {
                return SpecialGroup3Value;
            }
        }
        public string SpecialGroup4
        {
            get
            {
                return SpecialGroup4Value;
            }
        }
        public string SpecialGroup5
        {
            get
            {
                return SpecialGroup5Value;
            }
        }

        public string PersianEmpDate
        {
            get
            {
                // Converts Emp_Date directly through the ToPersianDateFormat extension.
                return Emp_Date.ToPersianDateFormat();
            }
        }
        public string PersianEndDate
        {
            get
            {
                // A missing end date yields an empty string; otherwise the value is cast to int
                // before the same extension formats it.
                return End_Date != null ? ((int) End_Date).ToPersianDateFormat() : string.Empty;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _MobileNumber;
        public string MobileNumber
        {
            get { return _MobileNumber; }
            set { _MobileNumber = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Tel;
        public string Tel
        {
            get { return _Tel; }
            set { _Tel = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _BirthDate;
        /// <summary>
        /// Nullable, so a missing birth date stays distinct from a stored number; nothing here
        /// formats it, unlike the two date getters above.
        /// </summary>
        public int? BirthDate
        {
            get { return _BirthDate; }
            set { _BirthDate = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _SabetEz;
        public int SabetEz
        {
            get { return _SabetEz; }
            set { _SabetEz = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _JanbazStatus;
        public string JanbazStatus
        {
            get { return _JanbazStatus; }
            set { _JanbazStatus = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Email;
        public string Email
        {
            get { return _Email; }
            set { _Email = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Address;
        public string Address
        {
            get { return _Address; }
            set { _Address = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _HospitalProductivityId;
        public int? HospitalProductivityId
        {
            get { return _HospitalProductivityId; }
            set { _HospitalProductivityId = value; }
        }
    }
}
