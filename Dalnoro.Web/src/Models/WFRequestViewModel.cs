/*
 * Holds the data for a workflow request page. Its date range is kept both as DateTime values and
 * as strings marked with PersianDateValidation. It also carries a search text, key/value lists of
 * groups, devices and reasons, lists of cards and employees, a grid model, a nested request model,
 * and several summary strings and flags.
 */
using Dalnoro.SharedConcepts.DtoMobile;
using Support;
using System;
using System.Collections.Generic;

namespace Dalnoro.Web.Models
{
    public class WFRequestViewModel
    {
        public WFRequestViewModel()
        {
        }

        public DateTime FromDate { get; set; }

        public DateTime ToDate { get; set; }

        [PersianDateValidation]
        public string FromDateString { get; set; }

        [PersianDateValidation]
        public string ToDateString { get; set; }

        public string GSearch { get; set; }

        public short ActionId { get; set; }

        public short Requested { get; set; }

        public List<KeyValuePair<short, string>> ValidGroups { get; set; }

        public List<DtoMobileCard> ValidCards { get; set; }

        public List<ValidEmployeeViewModel> ValidEmployees { get; set; }

        public MdsKnockoutGridViewModel GridViewModel { get; set; }

        public WFRequestInfoViewModel NewRequest { get; set; }

        /// <summary>
        /// RemainInfo, SumTime and SumOther have internal setters, so only code in this assembly
        /// can assign them, while the other properties are publicly settable.
        /// </summary>
        public string RemainInfo { get; internal set; }
        public string SumTime { get; internal set; }
        public string SumOther { get; internal set; }
        public List<KeyValuePair<int, string>> Devices { get; set; }
        public bool DailyOverType { get; set; }
        public int WF_EzMaxDays { get; set; }
        public string Warning { get; set; }
        public List<KeyValuePair<int, string>> EzReasons { get; set; }
        public int FinalApproved { get; set; }
    }
    public class ValidEmployeeViewModel
    {
        public int EmpNo { get; set; }
        public string FullName { get;  set; }
        public bool Selected { get; set; }
    }
}
