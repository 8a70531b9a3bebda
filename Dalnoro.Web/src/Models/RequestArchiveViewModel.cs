/*
 * Carries the filter inputs and result grid for a request archive search: a date range, free text,
 * registration and card type, DailyHourly and IsVicarious.
 */
using System;
using System.Collections.Generic;
using Support;

namespace Dalnoro.Web.Models
{
    public class RequestArchiveViewModel
    {
        public RequestArchiveViewModel()
        {

        }

        /// <summary>
        /// Pairs of Int16 keys and display text; the constructor leaves both lists null.
        /// </summary>
        public List<KeyValuePair<Int16, string>> CardTypes { get; set; }
        public List<KeyValuePair<Int16, string>> RegistrationTypes { get; set; }

        public DateTime FromDate { get; set; }
        /// <summary>
        /// The string dates are checked by PersianDateValidation, and nothing here derives FromDate
        /// or ToDate from them.
        /// </summary>
        [PersianDateValidation]
        public string FromDateString { get; set; }
        public DateTime ToDate { get; set; }
        [PersianDateValidation]
        public string ToDateString { get; set; }

        public string Search { get; set; }

        /// <summary>
        /// Selected ids are held as strings, not as the Int16 keys of the lists.
        /// </summary>
        public string RegistrationTypeId { get; set; }
        public string CardTypeId { get; set; }

        public string DailyHourly { get; set; }

        /// <summary>
        /// Three states: true, false or null.
        /// </summary>
        public bool? IsVicarious { get; set; }

        public MdsKnockoutGridViewModel GridViewModel { get; set; }
    }
}
