using Dalnoro.Common;
using Dalnoro.Data.Assets;
using Dalnoro.SharedConcepts;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.FilterDefinition;
using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;

namespace Dalnoro.Data.Repositories
{
    // Another version's hourly-overlap condition, left out of the build: KardexType.Hourly and
    // FormatString stand nowhere.
    public abstract partial class MorMamBaseRepository
    {
        static partial void AppendHourlyOverlapClause(MorMamFilter filter, string mmSpecifier, StringBuilder searchString)
        {
            if (((filter.HourlyOverlapDateFrom != null)))
            {
                if ((filter.HourlyOverlapDateTo != null))
                {
                    // Hourly overlap matches rows with no end date, an hourly type, a nonzero
                    // Inc_Type, and a start inside the inclusive range; both bounds must be
                    // set or nothing is added.
                    searchString.Append(" AND " + mmSpecifier + ".[E_Date] IS NULL ");

                    searchString.Append(" AND " + mmSpecifier + ".[Type]" + " = {0} ".FormatString((int)KardexType.Hourly));
                    searchString.Append(" AND " + mmSpecifier + ".[Inc_Type] != 0 ");
                    searchString.Append(" AND " + mmSpecifier + ".[S_Date] BETWEEN @HourlyOverlapDateFrom AND @HourlyOverlapDateTo");
                }
            }
        }
    }
}
