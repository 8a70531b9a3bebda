/*
 * Models user access settings. UsersAccessLevelModel carries changed data as JSON, a grid
 * filtering string and a grid model, and always starts with a non-null UserAccessSettingForAll.
 * UserAccessSettingForAll holds every access setting as an int. UserAccessLevelModel holds one
 * user's settings as bools keyed by UserId, with kardexReportCount an int in both.
 */
using Dalnoro.SharedConcepts.Dto;
using System;
using System.Web;

namespace Dalnoro.Web.Models
{
    public class UsersAccessLevelModel
    {
        public string ChangedDataInJsonFormat { get; set; }

        public string GridViewFilteringString { get; set; }

        public UserAccessSettingForAll UserAccessSettingForAll { get; set; }

        /// <summary>
        /// Creates UserAccessSettingForAll so it is not null on a fresh instance; the public setter
        /// can still assign null later.
        /// </summary>
        public UsersAccessLevelModel()
        {
            UserAccessSettingForAll = new UserAccessSettingForAll();
        }

        public MdsKnockoutGridViewModel GridViewModel { get; set; }
    }
    public class UserAccessSettingForAll
    {
        public int AccessToDailyPermits { get; set; }
        public int AccessToKardexReport { get; set; }
        public int AccessToKarkardReport { get; set; }
        public int AccessToWorkflowSystem { get; set; }
        public int AccessToDalnoroMobile { get; set; }
        public int AccessToResultPolls { get; set; }
        public int AccessToSubjectPolls { get; set; }
        public int kardexReportCount { get; set; }
        public int AccessToTradodCard { get; set; }
        public int AccessToLog { get; set; }
        public int AccessToIssueRequestOfEmployee { get; set; }
    }
    public class UserAccessLevelModel
    {

        public Guid UserId { get; set; }

        public bool AccessToKarkardReport { get; set; }
        public bool AccessToKardexReport { get; set; }
        public bool AccessToDailyPermits { get; set; }
        public bool AccessToSubjectPolls { get; set; }
        public bool AccessToResultPolls { get; set; }
        public bool AccessToWorkflowSystem { get; set; }
        public bool AccessToDalnoroMobile { get; set; }
        /// <summary>
        /// AccessToOnlyShiftAccess has no counterpart in UserAccessSettingForAll.
        /// </summary>
        public bool AccessToOnlyShiftAccess { get; set; }
        public bool AccessToIssueRequestOfEmployee { get; set; }
        public int kardexReportCount { get; set; }
        public bool AccessToTradodCard { get; set; }
        public bool AccessToLog { get; set; }
    }
}
