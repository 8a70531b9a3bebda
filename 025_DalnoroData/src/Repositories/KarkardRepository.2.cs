using System.CodeDom;
using System.Data.Entity.Migrations.Model;
using Dapper;
using Dalnoro.Common.DependencyManagement;
using Dalnoro.Common.LogManagement;
using Dalnoro.ServiceShared.CommonContracts;
using Dalnoro.ServiceShared.CommonDtos;
using Dalnoro.ServiceShared.HelperAndUtilities.HelpersAndUtility;
using MD.PersianDateTime;
using Dalnoro.Data.Common;
using Dalnoro.ServiceShared.BackgroundProcessing;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.ServiceShared.Security;
using Dalnoro.ServiceShared.VisitorManagement;
using ServiceShared.ServiceResult;

namespace Dalnoro.Data.Repositories
{
    public partial class KarkardRepository : KarkardBaseRepository, IKarkardRepository 
    {
    }
}
