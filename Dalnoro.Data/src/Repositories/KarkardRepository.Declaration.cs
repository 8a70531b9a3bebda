using System.CodeDom;
using System.Data.Entity.Migrations.Model;
using Dapper;
using MD.PersianDateTime;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;

namespace Dalnoro.Data.Repositories
{
    public partial class KarkardRepository : KarkardBaseRepository, IKarkardRepository 
    {
    }
}
