/*
 * Adds a user's id, name and integer access setting to the fields of
 * EmployeeSummaryInformationModel.
 */
using System;

namespace Dalnoro.Web.Models
{
    public class UserAccessSettingModel : EmployeeSummaryInformationModel
    {
        public Guid UserId { get; set; }
        public string Username { get; set; }
        public int UserAccessSetting { get; set; }
    }
}
