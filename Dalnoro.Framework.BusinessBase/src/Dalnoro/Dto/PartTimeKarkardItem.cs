/*
 * Holds one month's part-time work totals for a single GroupingFiled value as plain integer
 * properties, with no logic or validation.
 */
using Dalnoro.Common;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Framework.BusinessBase.Dalnoro.Dto
{
    /// <summary>
    /// Monthly part-time work totals for one grouping key.
    /// </summary>
    public class PartTimeKarkardItem
    {
        public int GroupingFiled { get; set; }


        /// <summary>
        /// Year and Month accept any int, since the class does no range checks.
        /// </summary>
        public int Year { get; set; }

        public int Month { get; set; }

        public int Hozoor { get; set; }

        public int Karkard { get; set; }

        public int S_Mam { get; set; }

        public int S_Mor { get; set; }

        public int R_Mam { get; set; }

        public int R_Mor { get; set; }
    }
}
