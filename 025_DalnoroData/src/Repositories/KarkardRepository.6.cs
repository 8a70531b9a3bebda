using Dapper;
namespace Dalnoro.Data.Repositories
{
    public partial class KarkardRepository : KarkardBaseRepository, IKarkardRepository
    {
    }
}
