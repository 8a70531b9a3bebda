using Dalnoro.Common;
using Support;
using System;
using System.ComponentModel.DataAnnotations;

namespace Dalnoro.Web.Models
{
    /// <summary>
    /// مدل سرویس
    /// </summary>
    [Serializable]
    public class ServiceModel
    {
        /// <summary>
        /// عنوان سرویس
        /// </summary>
        [ColumnName(nameof(Properties.Resources.Title))]
        [RequiredValidation("")]
        public string Title { get; set; }
        /// <summary>
        /// کد سرویس
        /// </summary>
        [ColumnName(nameof(Properties.Resources.Code))]
        [ClientInteger]
        [RequiredValidation("")]

        public int ServiceNumber { get; set; }
        /// <summary>
        /// حد زمانی حضور برای دریافت سرویس (پیش/پس از حضور در کیترینگ)
        /// </summary>
        [Range(0, 59, ErrorMessageResourceName = "RangeError", ErrorMessageResourceType = typeof(Properties.Resources))]
        public int ServiceReachTime { get; set; }

        /// <summary>
        /// کد شعبه
        /// </summary>
        public int BranchCode { get; set; }

        /// <summary>
        /// Flags whether the form creates a new service or edits an existing one.
        /// </summary>
        public bool IsNewForm { get; set; } 

        [IgnoreMapping]
        public BranchModel Branch { get; set; }

    }
}
