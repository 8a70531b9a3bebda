/*
 * Holds a titled group with an active flag, prebuilt SelectListItem options and its value entries.
 * Each value record carries a required Value and an int SpecialGroupsCode.
 */
using Support;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;

namespace Dalnoro.Web.Models
{
    [Serializable]
    public class SpecialGroupModel
    {
        public int GroupCode { get; set; }

        [ColumnName(nameof(Properties.Resources.Title))]
        public string Title { get; set; }

        [ColumnName(nameof(Properties.Resources.Active))]
        public bool SysActive { get; set; }

        /// <summary>
        /// Unlike SpecialGroupValues, this list carries no IgnoreMapping.
        /// </summary>
        public List<SelectListItem> SpecialGroupValueSelectListItems { get; set; }

        [IgnoreMapping]
        public List<SpecialGroupValueModel> SpecialGroupValues { get; set; }
    }

    [Serializable]
    public class SpecialGroupValueModel
    {
        public int Id { get; set; }

        [ColumnName(nameof(Properties.Resources.Title))]
        [RequiredValidation("")]
        public string Value { get; set; }
        public int SpecialGroupsCode { get; set; }
    }
}
