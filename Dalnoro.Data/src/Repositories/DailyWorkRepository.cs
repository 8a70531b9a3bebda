/*
 * Joins the base repository to IDailyWorkRepository and hands the connection factory to the base
 * constructor unchanged.
 */
using Dalnoro.Data.Assets;

namespace Dalnoro.Data.Repositories
{
    public partial class DailyWorkRepository : DailyWorkBaseRepository, IDailyWorkRepository
    {
        public DailyWorkRepository(IConnectionFactory connectionFactory) : base(connectionFactory)
        {
        }
    }
}
