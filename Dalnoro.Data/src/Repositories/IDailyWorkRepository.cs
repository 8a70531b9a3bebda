using System.Collections.Generic;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;

namespace Dalnoro.Data.Repositories
{
    public partial interface IDailyWorkRepository
    {
    }
}
