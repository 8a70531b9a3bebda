/*
 * Pairs a user's Guid with an expire date held as text rather than a date type.
 */
using System;

namespace Dalnoro.Web.Models {
    public class ExpireDateModel {
        public Guid UserId { get; set; }

        /// <summary>
        /// in Format:YYYY-MM-DD, 1397-07-29
        /// </summary>
        public string ExpireDate { get; set; }
    }
}
