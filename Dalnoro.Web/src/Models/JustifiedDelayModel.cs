/*
 * Collects one justified delay entry: a date, start and end hours and a duration as text, each
 * marked required and validated. It also holds a chosen type, the offered delay types and
 * services, and the chosen services and employees as JSON strings with a filter text.
 */
using System;
using System.Collections.Generic;
using System.Web.Mvc;
using Support;

namespace Dalnoro.Web.Models
{
    public class JustifiedDelayModel
    {
        public JustifiedDelayModel()
        {
        }

        [ColumnName("Date")]
        [RequiredValidation(null)]
        [PersianDateValidation]
        public string DateFormatted { get; set; }

        [ColumnName("StartHour")]
        [RequiredValidation(null)]
        [TimeValidation]
        public string StartHour { get; set; }

        [TimeValidation]
        [ColumnName("EndHour")]
        [RequiredValidation(null)]
        public string EndHour { get; set; }

        /// <summary>
        /// Duration is text checked by TimeValidation, like the start and end hours.
        /// </summary>
        [TimeValidation]
        [ColumnName("Period")]
        [RequiredValidation(null)]
        public string Duration { get; set; }

        [ColumnName("Type")]
        [RequiredValidation(null)]
        public string SelectedCardNo { get; set; }

        public string SelectedServiceNumbersInJsonFormat { get; set; }

        public List<SelectedItemWithMorePropertires> DelayTypes { get; set; }

        public List<KeyValuePair<int, string>> Services { get; set; }
        public string SelectedEmployeesEmpNoInJsonFormat { get; set; }
        public string SelectedEmployeesFiltering { get; set; }
    }

    /// <summary>
    /// Extends SelectListItem with an extra OrginalText string beside the inherited Text and Value.
    /// </summary>
    public class SelectedItemWithMorePropertires : SelectListItem
    {
        public SelectedItemWithMorePropertires()
        {
        }

        public string OrginalText { get; set; }
    }
}
